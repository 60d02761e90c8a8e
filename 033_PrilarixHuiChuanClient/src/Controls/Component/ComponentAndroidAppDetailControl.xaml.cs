/*
 * Hosts a WPF grid of Android app component rows and sends most toolbar and side-panel actions to
 * BComponentAndroidAppDetail. The constructor builds a SearchCache over the join query from
 * GetCommand and wires the grid's GetSearchIndex and LoadData callbacks, which turn the accounts
 * in SelectTreeItems into per-database search indexes. InitGridColoumn and ResetColumns lay out
 * columns through GetColumns, which also refills the shared advanced-search column list. Grid
 * selection is read as SearchKeys and grouped by Convert into a map from database index ID to
 * component IDs, which most actions receive as a delegate. The AutoEdit panel's change events
 * resolve control names through UserEditColumns, built lazily by IniColums, and end in
 * Win_Refresh. The manual-add dialog shares _selectedApps with Win_GetApp and Win_SetSelecteApps,
 * and ActionOne turns one account's input into one inserted row.
 */
using Prilarix.LanmeNia;
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Ellanix;
using Prilarix.ExControl;
using Prilarix.ExControl.Models;
using QuaveNor.Feed.Lanmenia.Model;
using QuaveNor.Ellanix;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Client;
using Prilarix.HuiChuan.Client.Common;
using Prilarix.HuiChuan.Client.Controls;
using Prilarix.HuiChuan.Client.Controls.CommandManager;
using Prilarix.HuiChuan.Client.Controls.Edit;
using Prilarix.HuiChuan.Client.Controls.Modules;
using Prilarix.HuiChuan.Client.Controls.SeniorEditor;
using Prilarix.HuiChuan.Client.Controls.Upload;
using Prilarix.HuiChuan.Client.ImportExport.Export;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.SDKV3.Ellanix;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using static Prilarix.Data.V3.HuiChuan;
using InvokeHelper = Prilarix.Control.InvokeHelper;
using HuiChuanDb = Prilarix.Data.V3.HuiChuan;
using TrackingHandler = Prilarix.Control.TrackingHandler;
using AndroidAppSelectorModel = Prilarix.LanmeNia.Client.Controls.Edit.AndroidAppSelectorModel;
using MLeftTreeFilter = Prilarix.HuiChuan.Model.MLeftTreeFilter;

namespace Prilarix.HuiChuan.Client.Controls.Component
{
    /// <summary>
    /// ComponentAndroidAppDetailControl.xaml 的交互逻辑
    /// </summary>
    public partial class ComponentAndroidAppDetailControl : MainControlContent
    {
        #region 变量


        /// <summary>
        /// Column config keys handed to ColumnConfigHelper.GetColumnConfig; the returned entries
        /// decide which regular columns GetColumns shows, in what order, at what width and whether
        /// they count as fixed.
        /// </summary>
        private static readonly List<ColumnConfigEnum> _configEnums = new List<ColumnConfigEnum>
        {
            ColumnConfigEnum.组件状态,
            ColumnConfigEnum.计划ID,
            ColumnConfigEnum.计划名称,
            ColumnConfigEnum.风控层ID,
            ColumnConfigEnum.风控层名称,
            ColumnConfigEnum.账号ID,
            ColumnConfigEnum.账号名称,
            ColumnConfigEnum.消耗
        }; 

        /// <summary>
        /// Static, so every instance of this control shares one list; each call to GetColumns or
        /// initialAdvSearchColumns replaces it, and the add and edit template dialogs receive
        /// whatever list was built last.
        /// </summary>
        private static List<MSearchColumnType> _AdvSearchColumnsType = new List<MSearchColumnType>(); 
        /// <summary>
        /// Maps AutoEdit control column names to editor table columns. It stays null until
        /// IniColums runs; AutoEdit_ChangedEvent and AutoEdit_SetEditValue build it on demand, but
        /// AutoEdit_DicValueChanged returns early while it is null.
        /// </summary>
        private Dictionary<string, SqlColumn> UserEditColumns; 
        /// <summary>
        /// Set once in the constructor. It keys the saved advanced-search templates, prefixes the
        /// log messages of the template handlers and names the plan filter that AddEqs attaches.
        /// </summary>
        readonly string templateModuleName;  
        /// <summary>
        /// Created in the constructor from GetCommand, keyed by ComponentID and Account.AccountId;
        /// LoadData reads rows through it, and GetSearchIndex copies the grid's sort into it before
        /// each load.
        /// </summary>
        SearchCache SearchCache;
        /// <summary>
        /// Holds the last filter the grid passed to GetSearchIndex; its Where is copied onto every
        /// search index built from it.
        /// </summary>
        ExGridDataCondition ExGridDataCondition;

        /// <summary>
        /// Static material type used for the tracking remarks and for the paste check, which only
        /// proceeds when the clipboard holds data of this same type.
        /// </summary>
        static ELocalMateriayType materiayType = ELocalMateriayType.组件;

        /// <summary>
        /// Per-account app choice made in the manual-add dialog. Win_SetSelecteApps replaces it,
        /// Win_GetApp reads it to prefill each account's app editor, and the add handler resets it
        /// after the dialog closes.
        /// </summary>
        private Dictionary<long, ModuleAndroidIOSAppItem> _selectedApps;

        #endregion


        #region 数据网格列配置 


        /// <summary>
        /// Lays out the grid once: GetColumns supplies the columns and the fixed count, and the
        /// default sort is EditorTag descending. The numbers 100, 50 and 2000 go to InitDataGrid as
        /// they stand. Any exception is logged and the grid is left without columns.
        /// </summary>
        public void InitGridColoumn()
        {
            try
            {
                var ind = 0;
                var colum上 = GetColumns(out ind);
                var sort = new ExGridDataSort(ComponentAndroidAppDetailEditor.EditorTag, ListSortDirection.Descending);
                // ind is the count GetColumns worked out: 3 plus one for every configured column
                // flagged IsFixed that it could resolve.
                JwDataGrid_Content.InitDataGrid(SearchCache, colum上, sort, ind, 100, 50, 2000);
            }
            catch (Exception ex)
            {
                LogManager.Error(HuaweiLocalize.CN.Keys.InitGridColoumn, ex);
            }
        }

        /// <summary>
        /// 获取DataGrid显示列
        /// </summary>
        private List<ExGridDataColumn> GetColumns(out int ind)
        {
            int time;
            var columnConfig = ColumnConfigHelper.GetColumnConfig(_configEnums, out time);
            var columns = new List<ExGridDataColumn>();
            // A fresh list, so repeated calls from ResetColumns don't pile up duplicate
            // advanced-search entries.
            _AdvSearchColumnsType = new List<MSearchColumnType>();

            //删除
            GetColumnData(ComponentAndroidAppDetailEditor.LocalStatus, out var stauts, out var stautsAdv);
            if (stauts != null)
            {
                columns.Insert(0, stauts);
            }
            if (stautsAdv != null)
            {
                _AdvSearchColumnsType.Add(stautsAdv);
            }
            //修改
            GetColumnData(ComponentAndroidAppDetailEditor.EditorTag, out var editColumn, out var editAdv);
            if (editColumn != null)
            {
                columns.Insert(1, editColumn);
            }
            if (editAdv != null)
            {
                _AdvSearchColumnsType.Add(editAdv);
            }
            // Base count before configured fixed columns are added; ResetColumns and
            // InitGridColoumn pass the final value to the grid.
            ind = 3;
            //正常列
            foreach (var columnModel in columnConfig) 
            {
                // Config names are matched in lower case against DisplayColumn. A name with no
                // match is skipped before the fixed count, so it adds neither a column nor to ind.
                if (!BComponentAndroidAppDetail.DisplayColumn.TryGetValue(columnModel.ColumnName.ToLower(), out var col))
                {
                    continue;
                }
                GetColumnData(col, out var column, out var advColumn);
                if (column != null)
                {
                    // The width comes from the user's column config, not from the column factory.
                    column.Width = columnModel.Width;
                    columns.Add(column);
                }
                if (advColumn != null)
                {
                    _AdvSearchColumnsType.Add(advColumn);
                }
                // Counted even when GetColumnData returned no grid column for this entry, as long
                // as the name resolved in DisplayColumn.
                if (columnModel.IsFixed)
                {
                    ind++;
                }
            }
            return columns;
        }

        /// <summary>
        /// Chooses a grid column and an optional advanced-search entry by the column's lower-case
        /// name. Template columns take their cell template from a DataGridTemplateColumn in this
        /// control's XAML Resources, read inside InvokeHelper.Invoke, and get no advanced-search
        /// entry. Plain filterable columns get a matching grid filter and an advanced entry. Any
        /// exception leaves both outputs null, so GetColumns simply skips the column.
        /// </summary>
        private void GetColumnData(SqlColumn col, out ExGridDataColumn datag, out MSearchColumnType advColumn)
        {
            try
            {
                // Both outputs start as null, so a case that sets only the grid column leaves
                // advColumn null and GetColumns adds nothing to the advanced list.
                datag = null;
                advColumn = null;
                var colName = col.Name.ToLower();
                switch (colName)
                {
                    case "localstatus"://LocalStatus
                        DataTemplate dataTemple = null;
                        InvokeHelper.Invoke(() =>
                        {
                            dataTemple = (Resources["dataTemplateColumnDel"] as DataGridTemplateColumn).CellTemplate;
                        });
                        // The button filter calls AdvFilter, so the user's choice in this column's
                        // filter becomes a LocalStatus where clause built by AdvSearchWhere.
                        datag = new ExGridDataColumn(col.Name, col, dataTemple, false, true, new ExGridDataFilter(JwDataGridFilterType.Button, CommonFilterHelper.ErrorFilter, AdvFilter), null, 30);
                        break;
                    case "editortag":
                        DataTemplate dataTemple1 = null;
                        InvokeHelper.Invoke(() =>
                        {
                            dataTemple1 = (Resources["dataTemplateColumnEdit"] as DataGridTemplateColumn).CellTemplate;
                        });
                        // The tag column's button filter has no advanced callback (null), unlike
                        // the status column above.
                        datag = new ExGridDataColumn(col.Name, col, dataTemple1, false, true, new ExGridDataFilter(JwDataGridFilterType.Button, CommonFilterHelper.TagFilter, null), null, 30);
                        break;
                    case "componentid":
                        // Component IDs get a free-text grid filter and a TextList advanced entry,
                        // so a template can list several IDs.
                        datag = new ExGridDataColumn(col, false, true, new ExGridDataFilterText());
                        advColumn = new MSearchColumnType(col, FilterEnum.TextList);
                        break;
                    case "componentname"://拓名
                        DataTemplate dataTemplate = null;
                        InvokeHelper.Invoke(() =>
                        {
                            dataTemplate = (Resources["dataTemplateTextBlockCom"] as DataGridTemplateColumn).CellTemplate;
                        }, this);
                        datag = new ExGridDataColumn(col, dataTemplate, false, true, null, null);
                        advColumn = null;
                        break;
                    case "adcount"://组件拓名
                        DataTemplate dataTemplate1 = null;
                        InvokeHelper.Invoke(() =>
                        {
                            dataTemplate1 = (Resources["dataTemplateColumnTextBlockCreative"] as DataGridTemplateColumn).CellTemplate;
                        }, this);
                        datag = new ExGridDataColumn(col, dataTemplate1, false, true, null, null);
                        advColumn = null;
                        break;
                    case "candidatenames":
                        DataTemplate dataTemplate2 = null;
                        InvokeHelper.Invoke(() =>
                        {
                            dataTemplate2 = (Resources["dataTemplateCandidate"] as DataGridTemplateColumn).CellTemplate;
                        }, this);
                        datag = new ExGridDataColumn(col, dataTemplate2, false, true, null, null);
                        advColumn = null;
                        break;
                    case "planid"://计划ID
                        DataTemplate dataTemplateplanid = null;
                        InvokeHelper.Invoke(() =>
                        {
                            dataTemplateplanid = (Resources["dataTemplateplanid"] as DataGridTemplateColumn).CellTemplate;
                        }, this);
                        datag = new ExGridDataColumn(col, dataTemplateplanid, false, true, null, null);
                        advColumn = null;
                        break;
                    case "planname":
                        DataTemplate dataTemplate3 = null;
                        InvokeHelper.Invoke(() =>
                        {
                            dataTemplate3 = (Resources["dataTemplateplan"] as DataGridTemplateColumn).CellTemplate;
                        }, this);
                        datag = new ExGridDataColumn(col, dataTemplate3, false, true, null, null);
                        advColumn = null;
                        break;
                    case "accountid":
                        DataTemplate dataTemplate4 = null;
                        InvokeHelper.Invoke(() =>
                        {
                            dataTemplate4 = (Resources["dataTemplateAccountid"] as DataGridTemplateColumn).CellTemplate;
                        }, this);
                        datag = new ExGridDataColumn(col, dataTemplate4, false, true, null, null);
                        advColumn = null;
                        break;
                    case "account_name":
                        DataTemplate dataTemplate5 = null;
                        InvokeHelper.Invoke(() =>
                        {
                            dataTemplate5 = (Resources["dataTemplateAccount"] as DataGridTemplateColumn).CellTemplate;
                        }, this);
                        datag = new ExGridDataColumn(col, dataTemplate5, false, true, null, null);
                        advColumn = null;
                        break;
                    case "componentstatus":
                        // The only column here built with ExTemplateType.Color; it also gets a
                        // text filter and a TextList advanced entry.
                        datag = new ExGridDataColumn(col, true, true, new ExGridDataFilterText(), null, null, null, null, ExTemplateType.Color);
                        advColumn = new MSearchColumnType(col, FilterEnum.TextList);
                        break;
                    case "status":
                        // The same ComponentStatus enum list drives both the grid filter and the
                        // single-choice advanced entry, so the two offer the same options.
                        datag = new ExGridDataColumn(col, false, true, new ExGridDataFilterEnum(EnumFilterManager.ComponentStatus()));
                        advColumn = new MSearchColumnType(col, FilterEnum.SingleEnum, EnumFilterManager.ComponentStatus());
                        break;
                      

                    case "componentlevel":
                        datag = new ExGridDataColumn(col, true, true, new ExGridDataFilterEnum(EnumFilterManager.BindLevel()));
                        advColumn = new MSearchColumnType(col, FilterEnum.SingleEnum, EnumFilterManager.BindLevel());
                        break;
                    case "isselfservewatermark":
                        datag = new ExGridDataColumn(col, false, true, new ExGridDataFilterEnum(EnumFilterManager.Pause));
                        advColumn = new MSearchColumnType(col, FilterEnum.SingleEnum, EnumFilterManager.Pause);
                        break;


                    // Every column without its own case is treated as a numeric report column: a
                    // digit filter and a Text advanced entry. The title gets a suffix from the
                    // name's ending, checked in the order _main, _group, _plan, and only the first
                    // match applies. For example, a column named x_plan titled T shows as T(plan).
                    default:
                        var name = col.Title;
                        if (col.Name.EndsWith("_main"))
                        {
                            name += "(account)";
                        }
                        else if (col.Name.EndsWith("_group"))
                        {
                            name += "(group)";
                        }
                        else if (col.Name.EndsWith("_plan"))
                        {
                            name += "(plan)";
                        }
                        datag = new ExGridDataColumn(col, name, false, true, new ExGridDataFilterDigit());
                        // The advanced entry gets the same suffixed name, so the template dialog
                        // and the grid header read the same.
                        advColumn = new MSearchColumnType(col, FilterEnum.Text, null, name);
                        break;
                }
            }
            catch (Exception ex)
            {
                // Reset in the catch as well, because the outputs must be assigned on every path
                // and a partly built column must not reach the grid.
                datag = null;
                advColumn = null;
                LogManager.Error(HuaweiLocalize.CN.Keys.GetPropertySetColumn, ex);
            }
        }

        /// <summary>
        /// Adapts the grid's button-filter callback signature to AdvSearchWhere, passing only the
        /// condition's FilterItem.
        /// </summary>
        private WhereBuilder AdvFilter(SqlColumn adColumn, MSearchFilter adCondition)
        {
            var adFilter = adCondition.FilterItem;
            return AdvSearchWhere(adColumn, adFilter);
        }

        /// <summary>
        /// AdvSearch筛选条件加入搜索Where
        /// </summary>
        private WhereBuilder AdvSearchWhere(SqlColumn col, MSearchFilterItem filter)
        {
            WhereBuilder advSearchWhere = new WhereBuilder();
            try
            {
                // Starts at 0 so a missing or unexpected ValueList falls through to the
                // non-deleted filter.
                int? type = 0;
                if (filter.ValueList != null && filter.ValueList.Count == 2)
                {
                    var working_where = ComponentAndroidAppDetailEditor.LocalStatus != string.Empty
                        & ComponentAndroidAppDetailEditor.LocalStatus != Status.Deleted.ToString() & ComponentAndroidAppDetailEditor.LocalStatus != new Value(null);
                    var working_non = ComponentAndroidAppDetailEditor.LocalStatus == string.Empty
                        | ComponentAndroidAppDetailEditor.LocalStatus == Status.Deleted.ToString() | ComponentAndroidAppDetailEditor.LocalStatus == new Value(null);
                    advSearchWhere = working_where | working_non;
                    // null matches neither 0 nor 1, so the combined OR built above is returned
                    // unchanged.
                    type = null; 
                }
                if (filter.ValueList != null && filter.ValueList.Count == 1)
                {
                    type = filter.ValueList[0].ToInt(0);
                }
                if (type == 0)
                {
                    advSearchWhere.And(ComponentAndroidAppDetailEditor.LocalStatus != string.Empty
                        & ComponentAndroidAppDetailEditor.LocalStatus != Status.Deleted.ToString() & ComponentAndroidAppDetailEditor.LocalStatus != new Value(null));
                }
                if (type == 1)
                {
                    advSearchWhere.And(ComponentAndroidAppDetailEditor.LocalStatus == string.Empty
                        | ComponentAndroidAppDetailEditor.LocalStatus == Status.Deleted.ToString() | ComponentAndroidAppDetailEditor.LocalStatus == new Value(null));
                }
                return advSearchWhere;
            }
            catch (Exception ex)
            {
                LogManager.Error(HuaweiLocalize.CN.Keys.AdvSearchWhere, ex);
            }
            return advSearchWhere;
        }

        /// <summary>
        /// Rebuilds the shared advanced-search list from the columns of Bll.BIdea.DisplayColumn
        /// instead of this control's own column set. The grid column that GetColumnData also makes
        /// for each entry is thrown away, and only the advanced entries are kept.
        /// </summary>
        void initialAdvSearchColumns()
        {
            try
            {
                _AdvSearchColumnsType = new List<MSearchColumnType>();
                foreach (var item in Bll.BIdea.DisplayColumn)
                {
                    GetColumnData(item.Value, out var datagCol, out var advCol);
                    if (advCol != null)
                    {
                        _AdvSearchColumnsType.Add(advCol);
                    }
                }
            }
            catch (Exception ex)
            {
                LogManager.Error(HuiChuan.Localize.CN.Keys.InitGridColoumn, ex);
            }
        }
        #endregion


        #region 初始化

        /// <summary>
        /// Fields are set before InitializeComponent. InitEvent must come after it because it
        /// refers to the named XAML elements, and after SearchCache because the grid callbacks it
        /// wires read that cache.
        /// </summary>
        public ComponentAndroidAppDetailControl()
        {
            templateModuleName = HuaweiLocalize.CN.Keys.组件AndroidAppDetail;
            _selectedApps = new Dictionary<long, ModuleAndroidIOSAppItem>();
            // GetSearchIndex builds one index per entry, so with this list still empty no rows
            // load until it is filled.
            SelectTreeItems = new List<MLeftTreeFilter>();
            InitializeComponent();

            // The cache's query is fixed here; GetCommand's joins decide which rows can ever
            // appear in the grid.
            SearchCache = new SearchCache(GetCommand(),
               ComponentAndroidAppDetailEditor.ComponentID,
               HuiChuanDb.Account.AccountId);
            InitEvent();
        }

        /// <summary>
        /// Connects buttons, grid callbacks, the template combo box and the AutoEdit panel to this
        /// control's handlers. The grid's GetSearchIndex and LoadData delegates drive every data
        /// load, and the last steps start the template list load and fill the AutoEdit panel with
        /// no selection.
        /// </summary>
        private void InitEvent()
        {
            Button_Add.Click += JwButtonImage_Add_Click;

            Button_Export.Click += JwButtonImage_Export_Click;

            JwButtonBoxItem_Del.Click += JwButtonBoxItem_Del_Click;

            JwButtonBoxItem_Undelete.Click += JwButtonBoxItem_Undelete_Click;

            Button_Restore.Click += JwButtonImage_Restore_Click;

            Button_Copy.Click += JwButtonImage_Copy_Click;

            Button_Paste.Click += JwButtonImage_Paste_Click;

            Button_Cut.Click += JwButtonImage_Cut_Click;

            JwButtonBoxItem_WordEdit.Click += JwButtonBoxItem_WordEdit_Click;

            Button_AddBatch.Click += JwButtonImage_AddBatch_Click;

            JwButtonBoxItem_Upload.Click += JwButtonBoxItem_Upload_Click;

            JwDataGrid_Content.GetSearchIndex = GetSearchIndex;
            JwDataGrid_Content.LoadData = LoadData;
            JwDataGrid_Content.SearchWatermark = HuaweiLocalize.CN.Keys.建议搜索组件拓名;
            // The type's full name with 307 appended as text gives the grid a key that is the same
            // for every instance of this control type.
            JwDataGrid_Content.SearchUnique = this.GetType().FullName + 307;


            JwDataGrid_Content.SelectedKeysChanged += new Action<List<string>>(JwDataGrid_Content_SelectedKeysChanged);
            JwDataGrid_Content.TrackingFilterEvent += new TrackingHandler(JwDataGrid_Content_TrackingFilterEvent);
            JwDataGrid_Content.TrackingSortChangedEvent += new TrackingHandler(JwDataGrid_Content_TrackingSortChangedEvent);
            JwDataGrid_Content.TrackingTextSearchEvent += new TrackingHandler(JwDataGrid_Content_TrackingTextSearchEvent);

            // Template items bind by UUID and show TemplateName, the same two properties the
            // delete handler and the filter titles use.
            JwComboBoxSearch_AdvSearch.SelectedValuePath = "UUID";
            JwComboBoxSearch_AdvSearch.DisplayMemberPath = "TemplateName";
            JwComboBoxSearch_AdvSearch.ItemBorderMouseDown += new RoutedEventHandler(JwComboBoxSearch_AdvSearch_ItemBorderMouseDown);
            JwComboBoxSearch_AdvSearch.ButtonAddClick += new RoutedEventHandler(JwComboBoxSearch_AdvSearch_ButtonAddClick);
            JwComboBoxSearch_AdvSearch.ButtonDeleteClick += new RoutedEventHandler(JwComboBoxSearch_AdvSearch_ButtonDeleteClick);
            JwComboBoxSearch_AdvSearch.ButtonEditClick += new RoutedEventHandler(JwComboBoxSearch_AdvSearch_ButtonEditClick);
            // Starts the template load; the combo box stays empty until AdvSearchItems'
            // BeginInvoke sets its ItemsSource.
            AdvSearchItems();

            AutoEdit.SetControl(ELocalMateriayType.组件);
            AutoEdit.ChangedEvent += new Action<string, JwReturnData>(AutoEdit_ChangedEvent);
            AutoEdit.DicValueChanged += new Action<string, Dictionary<long, string>>(AutoEdit_DicValueChanged);
            AutoEdit.SetEditValue += new Action<string>(AutoEdit_SetEditValue);
            AutoEdit.JwButtonClick += new Action<string>(AutoEdit_JwButtonClick);
            AutoEdit.mBytes = 100;

            AutoEdit.GetSize += new Func<double, double, List<System.Windows.Size>>(AutoEdit_GetSize);
            AutoEdit.GetApp += new Func<Dictionary<long, Dictionary<string, object>>>(AutoEdit_GetApp);
            AutoEdit.SelecteApps += new Action<Dictionary<long, ModuleAndroidIOSAppItem>>(AutoEdit_SelecteApps);
            AutoEdit.TypeChangedEvent += new Action<int>(AutoEdit_TypeChangedEvent);
            // Initial load with no selected IDs, before the user picks any row.
            AutoEdit.LoadData(null);
        }




        /// <summary>
        /// Selects the display columns from the editor table. The inner joins to ComponentList on
        /// component ID and to Account on account ID drop any editor row with no matching component
        /// or account. The left join to ComponentReportStatis keeps components that have no report
        /// row, leaving their report columns empty.
        /// </summary>
        private Command GetCommand()
        {
            var cmd = ComponentAndroidAppDetailEditor.Select(Bll.BComponentAndroidAppDetail.DisplayColumn.Values.ToArray());
            cmd.InnerJoin(HuiChuanDb.ComponentList
                , new ColumnPair(ComponentAndroidAppDetailEditor.ComponentID, HuiChuanDb.ComponentList.ComponentId));
            cmd.InnerJoin(HuiChuanDb.Account
                , new ColumnPair(HuiChuanDb.ComponentList.AccountId, HuiChuanDb.Account.AccountId));
            cmd.LeftJoin(ComponentReportStatis
                , new ColumnPair(HuiChuanDb.ComponentList.ComponentId, ComponentReportStatis.ComponentId));
      
            return cmd;
        }
        #endregion


        #region 按钮事件
        /// <summary>
        /// Opens the bind-type editor. It gets the current selection count, GetSelectedKeys as a
        /// delegate so the dialog reads the selection itself, UpdateBindType as the write step and
        /// Win_Refresh to reload afterwards.
        /// </summary>
        private void AutoEdit_JwButtonClick(string obj)
        {
            try
            {
                CommandManager.EditManager.ShowEditBindType(SelectedSize(), ELocalMateriayType.组件, Win_Refresh,
                    Window.GetWindow(this), GetSelectedKeys, BComponentAndroidAppDetail.UpdateBindType);
            }
            catch (Exception ex)
            {
                LogManager.Error(HuiChuan.Localize.CN.Keys.组件AndroidAppDetail修改错误, ex);
            }
        }

        /// <summary>
        /// Same gate as most toolbar handlers: the click is tracked first, so it counts even when
        /// the action stops at the network check or at an empty selection. UploadWindow gets
        /// GetSelectedKeys, not a key list, so it reads the selection when it needs it.
        /// </summary>
        private void JwButtonBoxItem_Upload_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.Component, 1001000, TrackingRemark.TrackingUploadRemark, materiayType.GetAttachBinderData());
                if (!UIHelper.CanNetwork())
                {
                    return;
                }
                var size = SelectedSize();
                if (size == 0)
                {
                    JwMessageBox.Show(HuaweiLocalize.CN.Keys.请选择需要操作数据, HuaweiLocalize.CN.Keys.提示);
                    return;
                }
                var uploadWin = new UploadWindow(GetSelectedKeys, ELocalMateriayType.组件, false);
                ShellWindow.PopupShowDialog(uploadWin.Title, uploadWin, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                LogManager.Error(HuiChuan.Localize.CN.Keys.InitGridColoumn, ex);
            }
        }

        /// <summary>
        /// Needs no selection, unlike most actions; only the network check guards the batch-add
        /// dialog.
        /// </summary>
        private void JwButtonImage_AddBatch_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.Component, 1004000, HuaweiLocalize.CN.Keys.批量添加, materiayType.GetAttachBinderData());
                if (!UIHelper.CanNetwork())
                {
                    return;
                }
                var batchAdd = new ModuleBatchAddAction();
                batchAdd.SetType(ELocalMateriayType.组件);

                ShellWindow.PopupShowDialog(HuaweiLocalize.CN.Keys.批量添加计划进度窗口, batchAdd, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                LogManager.Error(HuiChuan.Localize.CN.Keys.InitGridColoumn, ex);
            }
        }
        /// <summary>
        /// Maps each rename mode to its business method. ModuleWordEdit picks the entry for the
        /// user's mode and calls it with a progress, what appears to be a database index ID with
        /// its component IDs from GetSelectedKeys, and the mode's argument, then reloads through
        /// Win_Refresh.
        /// </summary>
        private void JwButtonBoxItem_WordEdit_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.Component, 1010000, HuaweiLocalize.CN.Keys.批量修改名称, HuaweiLocalize.CN.Keys.来源 + materiayType.GetAttachBinderData());
                if (!UIHelper.CanNetwork())
                {
                    return;
                }
                var size = SelectedSize();
                if (size == 0)
                {
                    JwMessageBox.Show(HuaweiLocalize.CN.Keys.请选择需要操作数据, HuaweiLocalize.CN.Keys.提示);
                    return;
                }
                var editBatch = new Dictionary<EWordEditType, Action<Progress, long, List<long>, object>>
                {
                    { EWordEditType.CommonEdit, BComponentAndroidAppDetail.WordEditCommon },
                    { EWordEditType.ReplaceEdit, BComponentAndroidAppDetail.WordEditReplace }, 
                    { EWordEditType.InsertEdit, BComponentAndroidAppDetail.WordEditInsert },
                    { EWordEditType.DeleteEdit, BComponentAndroidAppDetail.WordEditDelete },
                };
                var win = new ModuleWordEdit(ELocalMateriayType.组件, size, GetSelectedKeys,
                    editBatch, Win_Refresh, null);
                ShellWindow.PopupShowDialog(HuaweiLocalize.CN.Keys.批量修改标题大C, win, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                LogManager.Error(HuiChuan.Localize.CN.Keys.组件AndroidAppDetail修改错误, ex);
            }
        }

        /// <summary>
        /// Shares its code with the copy handler; only CopyCutPasteType.Cut differs. The clipboard
        /// gets the raw SearchKeys from GetSelectedKey and uses Convert to regroup them by database
        /// index.
        /// </summary>
        private void JwButtonImage_Cut_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.Component, 1007000, TrackingRemark.TrackingCutRemark, materiayType.GetAttachBinderData());
                if (!UIHelper.CanNetwork())
                {
                    return;
                }

                var size = JwDataGrid_Content.SelectedCount;
                if (size == 0)
                {
                    JwMessageBox.Show(HuaweiLocalize.CN.Keys.请选择需要操作数据, HuaweiLocalize.CN.Keys.提示);
                    return;
                }
                CopyManager.CopyMateriay(GetSelectedKey, Convert, size, BComponentAndroidAppDetail.mCopyColumn
                    , materiayType, CopyCutPasteType.Cut, BComponentAndroidAppDetail.Copy);
            }
            catch (Exception ex)
            {
                LogManager.Error(HuiChuan.Localize.CN.Keys.InitGridColoumn, ex);
            }
        }
        /// <summary>
        /// Pastes clipboard components into chosen plans. Nothing happens if the clipboard's data
        /// type isn't this control's material type. On submit, the clipboard keys are grouped by
        /// Convert and BComponentAndroidAppDetail.Paste runs once per target key through
        /// UIHelper.ForEach, all sharing one progress.
        /// </summary>
        private void JwButtonImage_Paste_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.Component, 1008000, TrackingRemark.TrackingPasteRemark, materiayType.GetAttachBinderData());
                if (!UIHelper.CanNetwork())
                {
                    return;
                }

                if (CopyCutPasteHelper.GetModel().DataType != materiayType)
                {
                    return;
                }

                var winCopy = new ModuleBatchCopy();
                winCopy.setmdeliveryMode(1);
                // Source type is this control's material type; the targets offered are 计划 entries.
                winCopy.SetType(materiayType, ELocalMateriayType.计划);
                winCopy.ClickSubmit += delegate
                {
                    var targetDic = winCopy.Result.Data;
                    var model = CopyCutPasteHelper.GetModel();
                    var sourceDic = Convert(model.Indexs);
                    var progressTitle = HuaweiLocalize.CN.Keys.拷贝计划到计划;
                    var _Progress = new Progress(progressTitle);
                    // Total steps = copied keys × targets. For example, 5 copied rows pasted into
                    // 3 targets gives a total of 15.
                    var total = model.Indexs.Count * targetDic.Keys.Count;
                    _Progress.TotalValue = total;
                    _Progress.SetValue(0);
                    var s = UIHelper.ForEach(targetDic.Keys.ToList(), item => new Progress
                    {
                        StartRunFunction = delegate
                        {
                            BComponentAndroidAppDetail.Paste(item, model.EditType, sourceDic, _Progress);
                            return ProgressState.Successful;
                        }
                    }, progressTitle);
                    // On success the dialog's own result is returned; otherwise ForEach's result,
                    // so a failed paste reports through that object.
                    if (s.State == ActionState.Successful)
                        return winCopy.Result;
                    return s;
                };
                // Only a confirmed dialog reloads the grid and records the completion click.
                if (ShellWindow.PopupShowDialog(HuaweiLocalize.CN.Keys.拷贝计划到计划, winCopy, Window.GetWindow(this)))
                {
                    RefreshData();
                    TrackingManager.ClickAsync(ETrackCode.Component, 1008001, TrackingRemark.TrackingPasteCompleteRemark, materiayType.GetAttachBinderData());
                }
            }
            catch (Exception ex)
            {
                LogManager.Error(HuiChuan.Localize.CN.Keys.InitGridColoumn, ex);
            }
        }

        /// <summary>
        /// Same flow as cut, with CopyCutPasteType.Copy; the rows stay in place until pasted.
        /// </summary>
        private void JwButtonImage_Copy_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.Component, 1006000, TrackingRemark.TrackingCopyRemark, materiayType.GetAttachBinderData());
                if (!UIHelper.CanNetwork())
                {
                    return;
                }
                var size = JwDataGrid_Content.SelectedCount;
                if (size == 0)
                {
                    JwMessageBox.Show(HuaweiLocalize.CN.Keys.请选择需要操作数据, HuaweiLocalize.CN.Keys.提示);
                    return;
                }
                CopyManager.CopyMateriay(GetSelectedKey, Convert, size, BComponentAndroidAppDetail.mCopyColumn
                    , materiayType, CopyCutPasteType.Copy, BComponentAndroidAppDetail.Copy);
            }
            catch (Exception ex)
            {
                LogManager.Error(HuiChuan.Localize.CN.Keys.InitGridColoumn, ex);
            }
        }

        /// <summary>
        /// RestoreManager gets the key delegate, the count for its prompt, the restore method and
        /// RefreshData to reload afterwards.
        /// </summary>
        private void JwButtonImage_Restore_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.Component, 1009000, TrackingRemark.TrackingRestoreRemark, materiayType.GetAttachBinderData());

                if (!UIHelper.CanNetwork())
                {
                    return;
                }

                var count = JwDataGrid_Content.SelectedCount;
                if (count == 0)
                {
                    JwMessageBox.Show(HuaweiLocalize.CN.Keys.请选择需要操作数据, HuaweiLocalize.CN.Keys.提示);
                    return;
                }
                RestoreManager.Restore(GetSelectedKeys, count, ELocalMateriayType.组件, BComponentAndroidAppDetail.Restore, RefreshData);
            }
            catch (Exception ex)
            {
                LogManager.Error(HuiChuan.Localize.CN.Keys.InitGridColoumn, ex);
            }
        }

        /// <summary>
        /// Turns deleted rows back into added ones through BComponentAndroidAppDetail.DeleteReAdd,
        /// guarded like the other toolbar actions.
        /// </summary>
        private void JwButtonBoxItem_Undelete_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.Component, 1005001, TrackingRemark.TrackingUnDelRemark, materiayType.GetAttachBinderData());
                if (!UIHelper.CanNetwork())
                {
                    return;
                }

                var count = JwDataGrid_Content.SelectedCount;
                if (count == 0)
                {
                    JwMessageBox.Show(HuaweiLocalize.CN.Keys.请选择需要操作数据, HuaweiLocalize.CN.Keys.提示);
                    return;
                }
                DeleteManager.DeleReAdd(GetSelectedKeys, count, ELocalMateriayType.组件, BComponentAndroidAppDetail.DeleteReAdd);
            }
            catch (Exception ex)
            {
                LogManager.Error(HuiChuan.Localize.CN.Keys.InitGridColoumn, ex);
            }
        }
        /// <summary>
        /// Hands the selection delegate and BComponentAndroidAppDetail.Delete to DeleteManager,
        /// which performs the delete.
        /// </summary>
        private void JwButtonBoxItem_Del_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.Component, 1005000, TrackingRemark.TrackingDelRemark, materiayType.GetAttachBinderData());
                if (!UIHelper.CanNetwork())
                {
                    return;
                }

                var count = JwDataGrid_Content.SelectedCount;
                if (count == 0)
                {
                    JwMessageBox.Show(HuaweiLocalize.CN.Keys.请选择需要操作数据, HuaweiLocalize.CN.Keys.提示);
                    return;
                }
                DeleteManager.Delete(GetSelectedKeys, count, ELocalMateriayType.组件, BComponentAndroidAppDetail.Delete);
            }
            catch (Exception ex)
            {
                LogManager.Error(HuiChuan.Localize.CN.Keys.InitGridColoumn, ex);
            }
        }

        /// <summary>
        /// Opens the manual-add dialog, with ActionOne as the per-account insert step and this
        /// control supplying sizes and app editors. Only a confirmed dialog refreshes the grid.
        /// _selectedApps is reset after either outcome, so the next dialog starts with no
        /// remembered apps.
        /// </summary>
        private void JwButtonImage_Add_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.Component, 1003000, TrackingRemark.TrackingAddRemark, materiayType.GetAttachBinderData());
                if (!UIHelper.CanNetwork())
                {
                    return;
                }

                var win = new ComponentAutoAdd(ELocalMateriayType.组件, ActionOne);
                win.GetSize += new Func<double, double, List<System.Windows.Size>>(AutoEdit_GetSize);
                win.GetApp += new Func<List<long>, Dictionary<long, Dictionary<string, object>>>(Win_GetApp);
                win.SetSelecteApps += Win_SetSelecteApps;
                if (ShellWindow.PopupShowDialog(materiayType.GetAttachBinderData() + HuaweiLocalize.CN.Keys.手动添加, win, Window.GetWindow(this)))
                {
                    FreshChontrol();
                }
                _selectedApps = new Dictionary<long, ModuleAndroidIOSAppItem>();
            }
            catch (Exception ex)
            {
                LogManager.Error(HuiChuan.Localize.CN.Keys.InitGridColoumn, ex);
            }
        }
        /// <summary>
        /// Returns a single size equal to the requested width and height; both AutoEdit and the add
        /// dialog use it.
        /// </summary>
        private List<System.Windows.Size> AutoEdit_GetSize(double width, double height)
        {
            try
            {
                return new List<System.Windows.Size> { new System.Windows.Size { Width = width, Height = height } };
            }
            catch (Exception ex)
            {
                LogManager.Error(HuiChuan.Localize.CN.Keys.InitGridColoumn, ex);
                return null;
            }
        }

        /// <summary>
        /// Builds one app editor per account ID for the add dialog. Each editor hides its link
        /// group and has its app type set to key "2" and disabled. It is prefilled from
        /// _selectedApps, or given null when that account has no choice yet. The result maps
        /// account ID to a single entry labelled name(id), for example "A(123)" for account 123
        /// named A. A repeated ID overwrites the earlier entry.
        /// </summary>
        private Dictionary<long, Dictionary<string, object>> Win_GetApp(List<long> arg)
        {
            try
            {
                var dic = new Dictionary<long, Dictionary<string, object>>();
                foreach (var item in arg)
                {
                    var accountName = BAccount.GetAccountName(item, true);
                    var control = new ModuleAndroidIOSApp();
                    control.JwGroupBox_Link.Visibility = Visibility.Collapsed;
                    control.JwGroupBox_AppType.SetSelectedByKey("2");
                    control.JwGroupBox_AppType.IsEnabled = false;

                    control.SetAccId(item);
                    ModuleAndroidIOSAppItem appItem = null;
                    _selectedApps.TryGetValue(item, out appItem);
                    control.SetValue(appItem, true);
                    dic[item] = new Dictionary<string, object> { { accountName + "(" + item + ")", control } };
                }
                return dic;
            }
            catch (Exception ex)
            {
                LogManager.Error(HuiChuan.Localize.CN.Keys.InitGridColoumn, ex);
                return null;
            }
        }
        private void Win_SetSelecteApps(Dictionary<long, ModuleAndroidIOSAppItem> obj)
        {
            // The dialog hands back its whole map, which replaces the remembered choices instead
            // of merging with them.
            _selectedApps = obj;
        }

        /// <summary>
        /// Builds the column values for one new component row in account accId and inserts it with
        /// AddNew. The Appid entry, when present, holds JSON. If it has ColumnDic, those columns
        /// are copied, with a per-account URL from MuiltyUrlDic taking precedence. Otherwise, if it
        /// has AppInfoDic, the account's app fills Appid and Channelid and the app details are read
        /// from the material tables, or all eight app fields are set to null when the account has
        /// no app. Other plain columns are copied next, then the binding level and bindings set by
        /// type.
        /// </summary>
        private bool ActionOne(long accId, Dictionary<long, List<long>> cids, Dictionary<string, object> columns, int type)
        {
            var dic = new Dictionary<SqlColumn, object>();
            var colums = ComponentAndroidAppDetailEditor.GetColumns().ToList();
            if (columns.TryGetValue(ComponentAndroidAppDetailEditor.Appid.Name, out object oc))
            {
                var jsonmodel = oc.MyDeserialize<AndroidAppSelectorModel>();
                if (jsonmodel != null)
                {


                    if (jsonmodel.ColumnDic != null)
                    {
                        foreach (var item in jsonmodel.ColumnDic.Keys)
                        {
                            // Names match exactly and are case sensitive; an unknown name is
                            // logged and skipped instead of failing the insert.
                            var sqlColumn = colums.Find(a => a.Name.Equals(item));
                            if (sqlColumn is null)
                            {
                                LogManager.Error($"modiy column {item} notfind");
                                continue;
                            }
                            dic[sqlColumn] = jsonmodel.ColumnDic[item];
                            if (jsonmodel.MuiltyUrlDic != null && jsonmodel.MuiltyUrlDic.TryGetValue(item, out var urlDic))
                            {
                                if (urlDic.TryGetValue(accId, out var url))
                                {
                                    dic[sqlColumn] = url;
                                }
                            }
                        }
                    }
                    else if (jsonmodel.AppInfoDic != null)
                    {
                        if (jsonmodel.AppInfoDic.TryGetValue(accId, out var appItem) && appItem != null)
                        {
                            dic[ComponentAndroidAppDetailEditor.Appid] = appItem.appKey;
                            dic[ComponentAndroidAppDetailEditor.Channelid] = appItem.packageKey;

                            // Looks the channel package up by its key and joins back to its app,
                            // in the database chosen for this account.
                            var cmd = MaterialAndroidApp.Select();
                            cmd.InnerJoin(MaterialAndroidAppChannelPackage, new ColumnPair(MaterialAndroidApp.AppId, MaterialAndroidAppChannelPackage.AppId));
                            cmd.WhereBuilder = MaterialAndroidAppChannelPackage.PackageKey == appItem.packageKey;
                            var reader = cmd.ExecuteDataReader(DBKeyHelper.GetDBIndex(accId));
                            // Every returned row overwrites the same eight entries, so with
                            // several matches the last row's values are kept.
                            foreach (var re in reader.Read())
                            {
                                dic[ComponentAndroidAppDetailEditor.Apppackagename] = re[MaterialAndroidApp.PackageName];
                                dic[ComponentAndroidAppDetailEditor.Appname] = re[MaterialAndroidApp.AppName];
                                dic[ComponentAndroidAppDetailEditor.Apppic] = re[MaterialAndroidApp.AppIcon];
                                dic[ComponentAndroidAppDetailEditor.Appdownloadurl] = re[MaterialAndroidAppChannelPackage.AndroidDownloadUrl];
                                dic[ComponentAndroidAppDetailEditor.Appdeveloper] = re[MaterialAndroidApp.Developers];
                                dic[ComponentAndroidAppDetailEditor.Appversionname] = re[MaterialAndroidAppChannelPackage.PackageVersion];
                                dic[ComponentAndroidAppDetailEditor.Apppermission] = re[MaterialAndroidApp.PermissionDetailUrl];
                                dic[ComponentAndroidAppDetailEditor.Appprivacy] = re[MaterialAndroidApp.PrivacyPolicyUrl];
                            }
                        }
                        else
                        {
                            dic[ComponentAndroidAppDetailEditor.Apppackagename] = null;
                            dic[ComponentAndroidAppDetailEditor.Appname] = null;
                            dic[ComponentAndroidAppDetailEditor.Apppic] = null;
                            dic[ComponentAndroidAppDetailEditor.Appdownloadurl] = null;
                            dic[ComponentAndroidAppDetailEditor.Appdeveloper] = null;
                            dic[ComponentAndroidAppDetailEditor.Appversionname] = null;
                            dic[ComponentAndroidAppDetailEditor.Apppermission] = null;
                            dic[ComponentAndroidAppDetailEditor.Appprivacy] = null;
                        }

                    }
                }
            }
            // Plain columns are copied after the JSON pass, so a plain value with the same column
            // name replaces what the JSON supplied.
            foreach (var item in columns.Keys)
            {
                var sqlColumn = colums.Find(a => a.Name.Equals(item));
                if (sqlColumn is null)
                {
                    LogManager.Error($"modiy column {item} notfind");
                    continue;
                }
                // Appid is skipped here because its raw value is the selector JSON, not an app ID;
                // the JSON pass above has already set it.
                if (!item.Equals(ComponentAndroidAppDetailEditor.Appid.Name))
                {
                    dic[sqlColumn] = columns[item];
                }
            }


            // The binding columns are added with Add, so the input columns must not already hold
            // ComponentLevel or ComponentBindings, or Add throws on the duplicate key. For
            // example, with cids {10:[1,2], 11:null}: type 1 stores [10,11], and type 2 stores
            // [1,2] because null lists are skipped. Any other type adds no binding columns.
            switch (type)
            {
                case 0:
                    dic.Add(ComponentAndroidAppDetailEditor.ComponentLevel, (int)EComponentBindLevel.账户);
                    dic.Add(ComponentAndroidAppDetailEditor.ComponentBindings, accId);
                    break;
                case 1:
                    dic.Add(ComponentAndroidAppDetailEditor.ComponentLevel, (int)EComponentBindLevel.计划);
                    dic.Add(ComponentAndroidAppDetailEditor.ComponentBindings, cids.Keys.ToList().MySerializeObject());
                    break;
                case 2:
                    dic.Add(ComponentAndroidAppDetailEditor.ComponentLevel, (int)EComponentBindLevel.推广单元);
                    var dicValues = new List<long>();
                    foreach (var value in cids.Values)
                    {
                        if (value != null)
                        {
                            dicValues.AddRange(value);
                        }
                    }
                    dic.Add(ComponentAndroidAppDetailEditor.ComponentBindings, dicValues.MySerializeObject());
                    break;
            }
            return BComponentAndroidAppDetail.AddNew(accId, dic);
        }


        /// <summary>
        /// Exports the selected rows to CSV. It checks the network and the selection, asks for a
        /// path starting in the last export folder and remembers the folder chosen. The file's
        /// columns are the grid's visible columns without EditorTag and LocalStatus. Writing runs
        /// inside UIHelper.ShowCustomProgress, with one header row and one record per selected row.
        /// </summary>
        private void JwButtonImage_Export_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!UIHelper.CanNetwork())
                {
                    return;
                }
                int pCount = SelectedSize();

                if (pCount == 0)
                {
                    JwMessageBox.Show(HuaweiLocalize.CN.Keys.请选择需要操作数据, HuaweiLocalize.CN.Keys.提示);
                    return;
                }

                TrackingManager.ClickAsync(ETrackCode.Export_Component, 1012000, TrackingRemark.TrackingExcelRemark, TrackingRemark.NullParameter);

                string dirPath = AppConfig.Method.GetExportPathEvent();
                string fileName = string.Empty;
                var sfd = new Microsoft.Win32.SaveFileDialog();
                sfd.InitialDirectory = dirPath;
                // The suggested name comes from FileAttachNum_FileName, built from the folder, the
                // 组件 label and the CSV extension.
                sfd.FileName = FileHelper.FileAttachNum_FileName(dirPath, HuaweiLocalize.CN.Keys.组件, FileHelper.FILE_EXTENSION_CSV);
                sfd.DefaultExt = FileHelper.FILE_EXTENSION_CSV;
                sfd.Filter = FileHelper.FILE_CSV_EXCEL_FILTER;
                sfd.RestoreDirectory = true;

                if (sfd.ShowDialog() == false)
                    return;
                var file = new System.IO.FileInfo(sfd.FileName);
                AppConfig.Method.SetExportPathEvent(file.DirectoryName);
                fileName = sfd.FileName;
                List<ExGridDataColumn> _Columns = new List<ExGridDataColumn>();
                var cl = JwDataGrid_Content.GetJwColumns();
                // No grid columns means no file is written; the dialog has already stored the
                // folder, though.
                if (cl == null || cl.Count <= 0)
                    return;

                foreach (var item in cl)
                {
                    if (item.Visibility == Visibility.Visible && !item.Column.Name.ToLower().Equals(ComponentAndroidAppDetailEditor.EditorTag.Name.ToLower()) && !item.Column.Name.ToLower().Equals(ComponentAndroidAppDetailEditor.LocalStatus.Name.ToLower()))
                    {
                        _Columns.Add(item);
                    }
                }

                var title = HuaweiLocalize.CN.Keys.导出进度;
                UIHelper.ShowCustomProgress(title, HuaweiLocalize.CN.Keys.导出进度, (progress) =>
                {
                    // Captured when the button was clicked, while the rows are read later, so
                    // Complete reports the gap as not exported. For example, 10 selected and 8
                    // rows returned gives 8 done and 2 left.
                    int selectedCount = pCount;

                    int dataIndex = 0;

                    progress.ReportProgress(0, selectedCount);
                    int number = 0;

                    using (System.IO.FileStream fs = new System.IO.FileStream(fileName, System.IO.FileMode.Create))
                    {
                        using (System.IO.StreamWriter sw = new System.IO.StreamWriter(fs, Encoding.Default))
                        {
                            // Text is written with Encoding.Default and CsvHelper, using the
                            // config CSVConfig returns for the string value type.
                            using (CsvHelper.CsvWriter csvwrite = new CsvHelper.CsvWriter(sw, CSVConfig.GetConfig(EValueType.String.ToString())))
                            {
                                //写列头
                                if (_Columns == null || _Columns.Count == 0)
                                {
                                    return;
                                }
                                foreach (var col in _Columns)
                                {
                                    csvwrite.WriteField(AccountExportHelper.GetTitleIgnoreReport(ELocalMateriayType.组件, col));
                                }
                                csvwrite.NextRecord();


                                //写数据
                                List<SearchKey> keys = null;
                                System.Collections.IEnumerable rows = null;
                                // The selection and row data are read through InvokeHelper.Invoke,
                                // separate from the file writes around it.
                                InvokeHelper.Invoke(() =>
                                {
                                    keys = JwDataGrid_Content.GetSelectedKeys();
                                    rows = JwDataGrid_Content.GetDataRow(keys.ToArray());
                                });
                                foreach (DataReaderItem dataRow in rows)
                                {
                                    number++;
                                    dataIndex++;
                                    foreach (var _column in _Columns)
                                    {
                                        var value = dataRow[_column.Column];
                                        // A missing value still gets an empty field, so every
                                        // record keeps the same column positions as the header.
                                        if (value == null)
                                        {
                                            csvwrite.WriteField(string.Empty);
                                            continue;
                                        }
                                        // Non-empty values are formatted by
                                        // AccountExportHelper.GetIdeaContent from the underlying
                                        // column definition, not written raw.
                                        var content = AccountExportHelper.GetIdeaContent(_column.Column.Column, value);
                                        csvwrite.WriteField(content);
                                    }

                                    progress.ReportProgress(number, selectedCount, dataIndex);
                                    csvwrite.NextRecord();
                                }
                            }
                        }
                    }

                    progress.Complete(dataIndex, selectedCount - dataIndex, fileName, title, HuaweiLocalize.CN.Keys.导出成功大C);
                    TrackingManager.ClickAsync(ETrackCode.Export_Component, 1012001, TrackingRemark.TrackingExportSuccessRemark, TrackingRemark.NullParameter);

                }, null, 0);
            }
            catch (Exception ex)
            {
                LogManager.Error(HuiChuan.Localize.CN.Keys.InitGridColoumn, ex);
            }
        }

        /// <summary>
        /// Asks the grid to reload, which goes through GetSearchIndex and LoadData again.
        /// </summary>
        public override void RefreshData()
        {
            JwDataGrid_Content.ToRefreshData();
        }

        /// <summary>
        /// Reloads the grid, then reloads the side panel with the current selection so the panel
        /// shows the edited values.
        /// </summary>
        private void Win_Refresh()
        {
            FreshChontrol();
            AutoEdit.LoadData(JwDataGrid_Content.GetSelectedKeysList());
        }



        /// <summary>
        /// Builds one search index per account in SelectTreeItems, using the account's database
        /// index and the grid's where clause when there is one. ReportStatis is called for each
        /// index built. The grid's sort is copied into SearchCache. If filter is null, reading
        /// filter.Sort throws; the exception is logged and null is returned. Two tree entries with
        /// the same account give two indexes for the same database.
        /// </summary>
        private SearchIndex[] GetSearchIndex(ExGridDataCondition filter)
        {
            try
            {
                ExGridDataCondition = filter;
                var datas = new List<SearchIndex>();
                foreach (var item in SelectTreeItems)
                {
                    var data = new SearchIndex();
                    data.Index = DBKeyHelper.GetDBIndex(item.accId);
                    if (ExGridDataCondition != null)
                    {
                        if (ExGridDataCondition.Where != null)
                        {
                            data.Where = ExGridDataCondition.Where;
                        }
                    }
                    datas.Add(data);
                    DBKeyHelper.ReportStatis(ComponentReportStatis, data.Index);
                }
                SearchCache.Sort = filter.Sort;
                return datas.ToArray();
            }
            catch (Exception ex)
            {
                LogManager.Error(HuiChuan.Localize.CN.Keys.InitGridColoumn, ex);
            }
            return null;
        }

        /// <summary>
        /// The grid's load callback: indexes from GetSearchIndex go to SearchCache, which returns
        /// ComponentAndroidAppDetailItem rows.
        /// </summary>
        private IJwDataGridItem[] LoadData(ExGridDataCondition filter)
        {
            var items = SearchCache.GetIndexs<ComponentAndroidAppDetailItem>(GetSearchIndex(filter));
            return items;
        }


        /// <summary>
        /// Wraps each group from Convert as a SelectedIndex with the group's database index ID and
        /// its component IDs; 8 is passed as it stands. AutoEdit_GetApp reads the ID back as accId.
        /// On an exception the groups built so far are returned.
        /// </summary>
        private List<SelectedIndex<long>> GetSelectedIndexs()
        {
            List<SelectedIndex<long>> indexs = new List<SelectedIndex<long>>();
            try
            {
                foreach (var item in Convert(JwDataGrid_Content.GetSelectedKeys()))
                {
                    indexs.Add(new SelectedIndex<long>(8, item.Key, item.Value));
                }
            }
            catch (Exception ex)
            {
                LogManager.Error(HuiChuan.Localize.CN.Keys.InitGridColoumn, ex);
            }

            return indexs;
        }
        /// <summary>
        /// Every selection change reloads the side panel with the new IDs.
        /// </summary>
        private void JwDataGrid_Content_SelectedKeysChanged(List<string> ids)
        {
            try
            {
                AutoEdit.LoadData(ids);
            }
            catch (Exception ex)
            {
                LogManager.Error(HuiChuan.Localize.CN.Keys.InitGridColoumn, ex);
            }
        }

        /// <summary>
        /// Given as a delegate to the edit managers so they can read the count when they run.
        /// </summary>
        private int SelectedSize()
        {
            return JwDataGrid_Content.SelectedCount;
        }
        /// <summary>
        /// Returns a row only when exactly one is selected; the as-cast yields null if the key is
        /// not a ComponentAndroidAppDetailItem.
        /// </summary>
        private ComponentAndroidAppDetailItem GetSelectedItem()
        {
            var eqs = JwDataGrid_Content.GetSelectedKeys();
            if (eqs == null || eqs.Count != 1)
            {
                return null;
            }
            return eqs[0] as ComponentAndroidAppDetailItem;
        }
        /// <summary>
        /// Returns null, not an empty list, when nothing is selected; a key of another type is
        /// added as a null entry.
        /// </summary>
        private List<ComponentAndroidAppDetailItem> GetSelectedItems()
        {
            var eqs = JwDataGrid_Content.GetSelectedKeys();
            var returnValue = new List<ComponentAndroidAppDetailItem>();
            if (eqs == null || eqs.Count == 0)
            {
                return null;
            }

            foreach (var item in eqs)
            {
                returnValue.Add(item as ComponentAndroidAppDetailItem);
            }
            return returnValue;
        }


        /// <summary>
        /// The ungrouped keys that CopyManager stores on the clipboard.
        /// </summary>
        private List<SearchKey> GetSelectedKey()
        {
            return JwDataGrid_Content.GetSelectedKeys();
        }


        /// <summary>
        /// Reads the selection inside InvokeHelper.Invoke, then groups it with Convert; dialogs and
        /// progress bodies call it as a delegate.
        /// </summary>
        private Dictionary<long, List<long>> GetSelectedKeys()
        {
            var _Keys = new List<SearchKey>();
            InvokeHelper.Invoke(() =>
            {
                _Keys = JwDataGrid_Content.GetSelectedKeys();
            });
            return Convert(_Keys);
        }
        /// <summary>
        /// Groups keys by DBIndex.ID and takes Key[0] as the component ID. The cast unboxes, so
        /// Key[0] must be a boxed long, or an InvalidCastException is thrown. For example, (5,100),
        /// (5,101), (7,3) gives {5:[100,101], 7:[3]}. Duplicates are kept.
        /// </summary>
        private Dictionary<long, List<long>> Convert(List<SearchKey> aKeys)
        {
            Dictionary<long, List<long>> dicKeys = new Dictionary<long, List<long>>();
            for (int i = 0; i < aKeys.Count; i++)
            {
                if (!dicKeys.ContainsKey(aKeys[i].DBIndex.ID))
                {
                    dicKeys[aKeys[i].DBIndex.ID] = new List<long>();
                }
                dicKeys[aKeys[i].DBIndex.ID].Add((long)aKeys[i].Key[0]);
            }
            return dicKeys;
        }

        /// <summary>
        /// Re-reads the column config, which also rebuilds the shared advanced list, swaps the
        /// grid's columns and reloads the data.
        /// </summary>
        internal void ResetColumns()
        {
            try
            {
                var ind = 0;
                var columns = GetColumns(out ind);
                JwDataGrid_Content.ResetColumn(SearchCache, columns, ind);
                RefreshData();
            }
            catch (Exception ex)
            {
                LogManager.Error(HuiChuan.Localize.CN.Keys.InitGridColoumn, ex);
            }
        }


        private void FreshChontrol()
        {
            JwDataGrid_Content.FreshChontrol();
        }
        #endregion

        #region 搜索埋点
        private void JwDataGrid_Content_TrackingTextSearchEvent(object sender)
        {
            TrackingManager.ClickAsync(ETrackCode.Component, 2001001, HuaweiLocalize.CN.Keys.主搜索按钮, TrackingRemark.NullParameter);
        }

        private void JwDataGrid_Content_TrackingSortChangedEvent(object sender)
        {
            var colName = string.Empty;
            // When the sender isn't a JwDataGridColumnSort, colName stays empty and the remark is
            // just the two fixed labels.
            JwDataGridColumnSort trackObj = sender as JwDataGridColumnSort;
            if (trackObj != null)
            {
                colName = trackObj.ColumnSortName;
            }
            TrackingManager.ClickAsync(ETrackCode.Component, 2003001, HuaweiLocalize.CN.Keys.排序 + colName + HuaweiLocalize.CN.Keys.按钮, TrackingRemark.NullParameter);
        }

        private void JwDataGrid_Content_TrackingFilterEvent(object sender)
        {
            // Only a filter raised by an ExGridDataColumn is tracked; other senders are ignored.
            ExGridDataColumn trackObj = sender as ExGridDataColumn;
            if (trackObj != null)
            {
                TrackingManager.ClickAsync(ETrackCode.Component, 2002001, HuaweiLocalize.CN.Keys.列筛选 + trackObj.ColumnName + HuaweiLocalize.CN.Keys.按钮, TrackingRemark.NullParameter);
            }
        }

        #endregion
        #region 高级搜索
        /// <summary>
        /// Applies a saved template picked from the combo box, found through the clicked Border's
        /// Tag. A template whose conditions produce no clauses is ignored, so an existing filter
        /// stays in place.
        /// </summary>
        private void JwComboBoxSearch_AdvSearch_ItemBorderMouseDown(object sender, RoutedEventArgs e)
        {
            MAdvSearchTemplateItem item = null;
            Border border = sender as Border;
            if (border != null)
            {
                item = border.Tag as MAdvSearchTemplateItem;
            }
            if (item == null)
            {
                return;
            }
            var where = GetAdvSearchWhere(item.Conditions);
            if (where.WhereCount <= 0)
                return;
            JwDataGrid_Content.SetFilterCustomWhere(HuaweiLocalize.CN.Keys.高级检索, item.TemplateName, where);
        }



        /// <summary>
        /// 高级检索搜索条件包WHERE
        /// </summary>
        /// <param name="conditions"></param>
        /// <returns></returns>
        public WhereBuilder GetAdvSearchWhere(List<MAdvSearchColumnCondition> conditions)
        {
            WhereBuilder where = new WhereBuilder();
            if (conditions == null || conditions.Count <= 0)
            {
                return where;
            }
            foreach (var item in conditions)
            {
                if (item.Column.Type == DataType.Default)
                {
                    if (item.Filter.FilterSign == EFilterSign.IncludeDefault || item.Filter.FilterSign == EFilterSign.NoIncludeDefault)
                    {
                        //单独处理
                        if (item.Filter.FilterSign == EFilterSign.IncludeDefault)
                        {
                            // This changes the caller's condition; a second call on the same
                            // template sees Include and takes the normal path below.
                            item.Filter.FilterSign = EFilterSign.Include;
                            item.Filter.TextList = new List<string> { "" };
                            item.Filter.ValueList = new List<object> { "" };
                        }
                        if (item.Filter.FilterSign == EFilterSign.NoIncludeDefault)
                        {
                            item.Filter.FilterSign = EFilterSign.NoInclude;
                            item.Filter.TextList = new List<string> { "" };
                            item.Filter.ValueList = new List<object> { "" };
                        }

                        var whereValue = AdvSearchManager.FilterValue(item.Column, item.Filter);
                        if (whereValue.WhereCount > 0)
                        {
                            where.And(whereValue);
                        }
                        continue;
                    }
                }

                var wb = AdvSearchManager.FilterValue(item.Column, item.Filter);
                if (wb.WhereCount > 0)
                {
                    where.And(wb);
                }
            }
            return where;
        }

        private void JwComboBoxSearch_AdvSearch_ButtonEditClick(object sender, RoutedEventArgs e)
        {
            try
            {
                Button button = sender as Button;
                if (button == null)
                {
                    return;
                }
                var item = button.Tag as MAdvSearchTemplateItem;
                if (item == null)
                {
                    return;
                }
                ModuleAdvSearch aws = new ModuleAdvSearch();
                // Opens the template editor on the clicked template; when it returns, the combo
                // box reloads and the result is applied as the grid filter.
                aws.IniAdvSearch(templateModuleName, _AdvSearchColumnsType, (result) =>
                {
                    JwComboBoxSearch_AdvSearch_FreashSelectTemplate(result);
                }, item);
                ShellWindow.PopupShowDialog(HuaweiLocalize.CN.Keys.高级检索设置面板, aws, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                LogManager.Error(templateModuleName + HuaweiLocalize.CN.Keys.编辑错误, ex);
            }
        }
        /// <summary>
        /// After confirmation, it reloads the saved templates for this module and user, removes the
        /// one with the same UUID and saves the whole list back. If no UUID matches, the list is
        /// saved unchanged. The combo box then reloads.
        /// </summary>
        private void JwComboBoxSearch_AdvSearch_ButtonDeleteClick(object sender, RoutedEventArgs e)
        {
            try
            {
                Button button = sender as Button;
                if (button == null)
                {
                    return;
                }
                var item = button.Tag as MAdvSearchTemplateItem;
                if (item == null)
                {
                    return;
                }
                if (JwMessageBox.Show(HuaweiLocalize.CN.Keys.是否确认删除模板 + item.TemplateName + " ?", HuaweiLocalize.CN.Keys.提示,
                      JwMessageBoxButton.YesNo) == MessageBoxResult.Yes)
                {
                    var aws = AdvSearchManager.GetSearchTemplates(templateModuleName, Data.V3.Ellanix.DataCache.UserId, DataBase);
                    MAdvSearchTemplateItem rItem = null;
                    foreach (var one in aws)
                    {
                        if (item.UUID == one.UUID)
                        {
                            rItem = one;
                            break;
                        }
                    }
                    if (rItem != null)
                    {
                        aws.Remove(rItem);
                    }
                    AdvSearchManager.SaveTemplates(templateModuleName, Data.V3.Ellanix.DataCache.UserId, aws);
                    AdvSearchItems();
                }
            }
            catch (Exception ex)
            {
                LogManager.Error(templateModuleName + HuaweiLocalize.CN.Keys.删除错误, ex);
            }
        }
        private void JwComboBoxSearch_AdvSearch_ButtonAddClick(object sender, RoutedEventArgs e)
        {
            try
            {
                ModuleAdvSearch aws = new ModuleAdvSearch();
                // Same as editing, but with no template, so the dialog starts a new one.
                aws.IniAdvSearch(templateModuleName, _AdvSearchColumnsType, (result) =>
                {
                    JwComboBoxSearch_AdvSearch_FreashSelectTemplate(result);
                }, null);
                ShellWindow.PopupShowDialog(HuaweiLocalize.CN.Keys.高级检索设置面板, aws, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                LogManager.Error(templateModuleName + HuaweiLocalize.CN.Keys.添加错误, ex);
            }
        }
        /// <summary>
        /// Called when the template dialog closes. The combo box reloads in every case; a null
        /// result stops there. Otherwise the template's where is set as the grid filter, even when
        /// it has no clauses, and the grid reloads.
        /// </summary>
        private void JwComboBoxSearch_AdvSearch_FreashSelectTemplate(MAdvSearchTemplateItem item)
        {
            AdvSearchItems();
            if (item == null)
            {
                return;
            }
            var where = GetAdvSearchWhere(item.Conditions);
            JwDataGrid_Content.SetFilterCustomWhere(HuaweiLocalize.CN.Keys.高级检索, item.TemplateName, where);
            RefreshData();
        }
        /// <summary>
        /// Loads the saved templates through ThreadPoolHelper.Work, then sets the combo box's
        /// ItemsSource inside InvokeHelper.BeginInvoke.
        /// </summary>
        private void AdvSearchItems()
        {
            ThreadPoolHelper.Work(() =>
            {
                var templates = AdvSearchManager.GetSearchTemplates(templateModuleName, Data.V3.Ellanix.DataCache.UserId, DataBase);
                InvokeHelper.BeginInvoke(() =>
                {
                    JwComboBoxSearch_AdvSearch.ItemsSource = templates;
                }, this);
            });
        }

        #endregion

        /// <summary>
        /// Filters the grid to one plan. Tag is parsed as the plan ID; zero, a negative value or
        /// text that won't parse adds no filter, and Key is shown as the filter's label.
        /// </summary>
        internal void AddEqs(KeyValueItem kvItem)
        {
            try
            {
                var planId = kvItem.Tag.ToLong(0);
                if (planId > 0)
                {
                    var planName = kvItem.Key;
                    var where = new WhereBuilder();
                    where.And(HuiChuanDb.PlanList.PlanId == planId);
                    JwDataGrid_Content.SetFilterAttach(templateModuleName + HuaweiLocalize.CN.Keys.计划筛选, TrackingRemark.NullParameter, planName, where);
                }
            }
            catch (Exception ex)
            {
                LogManager.Error(HuiChuan.Localize.CN.Keys.组件AndroidAppDetail筛选错误, ex);
            }
        }


        #region  批量改值
        /// <summary>
        /// Applies per-row values for one column. The control name is mapped through
        /// ControlHelper.GetName and UserEditColumns, and EditBatchMethod does the writes with
        /// UpdataEditor, then calls Win_Refresh. A null or empty map, an empty column name, or
        /// UserEditColumns not yet built makes it return without changes.
        /// </summary>
        private void AutoEdit_DicValueChanged(string column, Dictionary<long, string> columnDic)
        {
            try
            {
                if (UserEditColumns == null || columnDic == null || columnDic.Count == 0 || string.IsNullOrEmpty(column))
                {
                    return;
                }
                var coName = ControlHelper.GetName(column);
                if (!UserEditColumns.TryGetValue(coName, out var sqlColumn))
                {
                    LogManager.Error($"modiy column {coName} notfind");
                    return;
                }
                CommandManager.EditManager.EditBatchMethod(sqlColumn.Column, columnDic, SelectedSize, GetSelectedIndexs, Win_Refresh,
                    BComponentAndroidAppDetail.UpdataEditor, null);
            }
            catch (Exception ex)
            {
                LogManager.Error(HuiChuan.Localize.CN.Keys.组件AndroidAppDetail修改错误, ex);
            }
        }
        /// <summary>
        /// Writes one value to the selected rows through EditorMethod and UpdataEditor, then calls
        /// Win_Refresh. Unchanged values are ignored. An empty value is ignored when more than one
        /// row is selected, so clearing a field takes effect only with a single row: with 3 rows
        /// selected and "", nothing is written. A name not found in UserEditColumns is logged and
        /// skipped.
        /// </summary>
        private void AutoEdit_ChangedEvent(string column, JwReturnData valueData)
        {
            try
            {
                if (UserEditColumns == null)
                {
                    IniColums();
                }
                if (!valueData.IsChanged)
                {
                    return;
                }
                if (string.IsNullOrEmpty(valueData.Value) && SelectedSize() > 1)
                {
                    return;
                }
                var coName = ControlHelper.GetName(column);
                if (!UserEditColumns.TryGetValue(coName, out var sqlColumn))
                {
                    LogManager.Error($"modiy column {coName} notfind");
                    return;
                }
                CommandManager.EditManager.EditorMethod(sqlColumn.Column, valueData.Value, SelectedSize, GetSelectedIndexs, Win_Refresh,
                    BComponentAndroidAppDetail.UpdataEditor, null);
            }
            catch (Exception ex)
            {
                LogManager.Error(HuiChuan.Localize.CN.Keys.组件AndroidAppDetail修改错误, ex);
            }
        }

        /// <summary>
        /// Matches the panel's column names against the editor table's columns by exact name; names
        /// without a match are left out. The map is assigned before the loop, so an exception
        /// partway through leaves it partly filled rather than null.
        /// </summary>
        private void IniColums()
        {
            try
            {
                var table = AutoEdit.GetColumnNames();
                UserEditColumns = new Dictionary<string, SqlColumn>();
                var colums = ComponentAndroidAppDetailEditor.GetColumns().ToList();
                foreach (var column in table)
                {
                    var mc = colums.Find(a => a.Name.Equals(column));
                    if (mc is not null)
                    {
                        UserEditColumns[column] = mc;
                    }
                }
            }
            catch (Exception ex)
            {
                LogManager.Error(HuiChuan.Localize.CN.Keys.组件AndroidAppDetail修改错误, ex);
            }
        }
        #endregion

        #region 单选所有数据编辑

        /// <summary>
        /// 只用于单选时的显示数据
        /// </summary>
        /// <param name="value"></param>
        void AutoEdit_SetEditValue(string value)
        {
            try
            {
                if (UserEditColumns == null)
                {
                    IniColums();
                }
                var selectColumns = UserEditColumns.Values.ToList();
                var ignoreColumns = new List<string>
                {
                    ComponentAndroidAppDetailEditor.EditorTag.Name,
                    ComponentAndroidAppDetailEditor.Appname.Name,
                    ComponentAndroidAppDetailEditor.Apppic.Name,
                    ComponentAndroidAppDetailEditor.Appdownloadurl.Name,
                    ComponentAndroidAppDetailEditor.Appdetailurl.Name,
                    ComponentAndroidAppDetailEditor.Appversionname.Name,
                    ComponentAndroidAppDetailEditor.Appdeveloper.Name,
                    ComponentAndroidAppDetailEditor.Appprivacy.Name,
                    ComponentAndroidAppDetailEditor.Apppermission.Name,
                    ComponentAndroidAppDetailEditor.Channelid.Name,
                    ComponentAndroidAppDetailEditor.MaterialLibRelations.Name
                };
                selectColumns.Add(ComponentAndroidAppDetailEditor.Channelid);
                selectColumns.Add(ComponentAndroidAppDetailEditor.EditorTag);
                selectColumns.Add(ComponentAndroidAppDetailEditor.LocalStatus);
                selectColumns.Add(ComponentAndroidAppDetailEditor.ComponentBindings);
                var data = ComponentAndroidAppDetailEditor.Select(selectColumns.ToArray());
                string[] ids = value.Split('_');
                if (ids == null || ids.Length != 2)
                {
                    return;
                }
                var dbIndex = ids[0].ToLong(0);
                var id = ids[1].ToLong(0);
                data.WhereBuilder = ComponentAndroidAppDetailEditor.ComponentID == id;
                var dataReader = data.ExecuteDataReader(DBKeyHelper.GetDBIndex(dbIndex));
                if (dataReader.Read().Count() != 1)
                {
                    AutoEdit.SetClear();
                    return;
                }
                else
                {
                    var single = dataReader.Read().First();
                    var valuesList = new List<string>();
                    // Values are added in UserEditColumns order. Status and ComponentLevel get
                    // display text, Appid becomes a JSON object of the app fields, ignored columns
                    // add nothing, and every other column is added as its string.
                    foreach (var col in UserEditColumns.Values)
                    {
                        if (col.Column.Name.Equals(ComponentAndroidAppDetailEditor.Status.Name))
                        {
                            var uu = single[col.Column];
                            // A null status shows the 常规 label; any other value is cast to
                            // EComponentStatus and shown by its attached text.
                            valuesList.Add(uu.Value == null ? HuaweiLocalize.CN.Keys.常规 : ((EComponentStatus)uu.ToInt(0)).GetAttachBinderData());
                        }
                        else if (col.Column.Name.Equals(ComponentAndroidAppDetailEditor.ComponentLevel.Name))
                        {
                            var level = (int)single[col.Column];
                            if (level == 0)
                            {
                                valuesList.Add(HuaweiLocalize.CN.Keys.未明确指定所有账户查看);
                            }
                            else if (level == 1)
                            {
                                valuesList.Add(EComponentBindLevel.账户.GetAttachBinderData());
                            }
                            else
                            {
                                // Levels other than 0 and 1 show how many IDs ComponentBindings
                                // holds. For example, a level-2 row bound to [10,11] is formatted
                                // with count 2 and the level's label.
                                var ids2 = single[ComponentAndroidAppDetailEditor.ComponentBindings].MyDeserialize(new List<long>());
                                if (ids2.Count == 0)
                                {
                                    valuesList.Add(HuaweiLocalize.CN.Keys.无绑定);
                                }
                                else
                                {
                                    valuesList.Add(string.Format(HuaweiLocalize.CN.Keys.绑定数目, ids2.Count, ((EComponentBindLevel)level).GetAttachBinderData()));
                                }
                            }
                        }
                        else if (!ignoreColumns.Contains(col.Column.Name))
                        {
                            // The app fields in the ignore list are not shown as separate values;
                            // they go into this one JSON entry instead.
                            if (col.Column.Name.Equals(ComponentAndroidAppDetailEditor.Appid.Name))
                            {
                                var data2 = new Dictionary<string, string>();
                                data2[ComponentAndroidAppDetailEditor.EditorTag.Name] = (string)single[ComponentAndroidAppDetailEditor.EditorTag];
                                data2[ComponentAndroidAppDetailEditor.Appname.Name] = (string)single[ComponentAndroidAppDetailEditor.Appname];
                                data2[ComponentAndroidAppDetailEditor.Apppic.Name] = (string)single[ComponentAndroidAppDetailEditor.Apppic];
                                data2[ComponentAndroidAppDetailEditor.Appdownloadurl.Name] = (string)single[ComponentAndroidAppDetailEditor.Appdownloadurl];
                                data2[ComponentAndroidAppDetailEditor.Appversionname.Name] = (string)single[ComponentAndroidAppDetailEditor.Appversionname];
                                data2[ComponentAndroidAppDetailEditor.Appdeveloper.Name] = (string)single[ComponentAndroidAppDetailEditor.Appdeveloper];
                                data2[ComponentAndroidAppDetailEditor.Appprivacy.Name] = (string)single[ComponentAndroidAppDetailEditor.Appprivacy];
                                data2[ComponentAndroidAppDetailEditor.Apppermission.Name] = (string)single[ComponentAndroidAppDetailEditor.Apppermission];
                                data2[ComponentAndroidAppDetailEditor.Appid.Name] = (string)single[ComponentAndroidAppDetailEditor.Appid];
                                data2[ComponentAndroidAppDetailEditor.Channelid.Name] = (string)single[ComponentAndroidAppDetailEditor.Channelid];
                                data2[ComponentAndroidAppDetailEditor.Apppackagename.Name] = (string)single[ComponentAndroidAppDetailEditor.Apppackagename];
                                valuesList.Add(data2.MySerializeObject());
                            }
                            else
                            {
                                valuesList.Add((string)single[col.Column]);
                            }
                        }
                    }
                    AutoEdit.SetValue(valuesList);
                    // LocalStatus is passed as the error state for index 0.
                    AutoEdit.SetError(0, (string)single[ComponentAndroidAppDetailEditor.LocalStatus]);
                }
            }
            catch (Exception ex)
            {
                LogManager.Error(HuiChuan.Localize.CN.Keys.组件AndroidAppDetail修改错误, ex);
            }
        }

        /// <summary>
        /// Builds one app editor per account in the selection, for the side panel's app dialog.
        /// Account names are looked up once per account and cached. Only the first component of
        /// each account group is read, so for IDs [100,101] in one account the editor shows 100's
        /// app. Accounts whose app lookup returns null are left out. The editor is given an
        /// EditorTag of 1 as a flag.
        /// </summary>
        private Dictionary<long, Dictionary<string, object>> AutoEdit_GetApp()
        {
            try
            {
                var selectedKeys = GetSelectedIndexs();
                if (selectedKeys == null)
                {
                    return null;
                }
                var editorAppItem = new Dictionary<long, Dictionary<string, object>>();

                var accIds = new Dictionary<long, string>();
                foreach (var item in selectedKeys)
                {
                    if (!accIds.TryGetValue(item.accId, out string accName))
                    {
                        accName = BAccount.GetAccountName(item.accId, true);
                        accIds[item.accId] = accName;
                    }

                    var app = BComponentAndroidAppDetail.GetAndroidApps(item.accId, item.keys[0]);
                    if (app != null)
                    {
                        var control = new ModuleAndroidIOSApp();
                        control.JwGroupBox_Link.Visibility = Visibility.Collapsed;
                        control.SetAccId(item.accId);
                        control.SetValue(GetApp(app, item.accId), app.Value[ComponentAndroidAppDetailEditor.EditorTag].ToInt() == 1);
                        control.JwGroupBox_AppType.SetSelectedByKey("2");
                        control.JwGroupBox_AppType.IsEnabled = false;
                        editorAppItem[item.accId] = new Dictionary<string, object> { { accName + "(" + item.accId + ")", control } };
                    }

                }
                return editorAppItem;
            }
            catch (Exception ex)
            {
                LogManager.Error(HuiChuan.Localize.CN.Keys.InitGridColoumn, ex);
                return null;
            }
        }

        /// <summary>
        /// Turns a component row into the app editor's item. The MaterialLibRelations JSON is read
        /// as a list and the entry with LibType 2 is taken. Its LibId is the package key, and the
        /// app ID is looked up from the channel package table in the account's database. Without
        /// such an entry, both keys are 0. A null row returns null.
        /// </summary>
        ModuleAndroidIOSAppItem GetApp(DataReaderItem? single, long accId)
        {
            try
            {
                if (single == null)
                {
                    return null;
                }
                var appItem = new ModuleAndroidIOSAppItem();
                var app = single.Value;
                var thirApp = app[ComponentAndroidAppDetailEditor.MaterialLibRelations].MyDeserialize(new List<MaterialLibRelationVo>()).Find(a => a.LibType == 2);

                var appId = 0L;
                if (thirApp != null)
                {
                    var accCommand = MaterialAndroidAppChannelPackage.Select(MaterialAndroidAppChannelPackage.AppId);
                    accCommand.WhereBuilder = MaterialAndroidAppChannelPackage.PackageKey == thirApp.LibId;
                    appId = accCommand.ExecuteScalar(DBKeyHelper.GetDBIndex(accId)).ToLong(0);
                }

                appItem.appKey = appId;
                appItem.packageKey = thirApp == null ? 0 : thirApp.LibId;
                appItem.appLogo = (string)app[ComponentAndroidAppDetailEditor.Apppic];
                appItem.appName = (string)app[ComponentAndroidAppDetailEditor.Appname];
                appItem.developer = (string)app[ComponentAndroidAppDetailEditor.Appdeveloper];
                appItem.downloadUrl = (string)app[ComponentAndroidAppDetailEditor.Appdownloadurl];
                appItem.packageName = (string)app[ComponentAndroidAppDetailEditor.Apppackagename];
                appItem.permission = (string)app[ComponentAndroidAppDetailEditor.Apppermission];
                appItem.privacy = (string)app[ComponentAndroidAppDetailEditor.Appprivacy];
                appItem.versionName = (string)app[ComponentAndroidAppDetailEditor.Appversionname];
                return appItem;

            }
            catch (Exception ex)
            {
                LogManager.Error(HuiChuan.Localize.CN.Keys.InitGridColoumn, ex);
                return null;
            }
        }


        /// <summary>
        /// Applies the chosen apps to the selected rows. The selection is grouped by account, and
        /// Parallel.ForEach calls AppChanged once per account with that account's app copied into
        /// an AndroidAndIOSAppModel. An account whose app is null is skipped. The changed counts
        /// from the parallel bodies are summed under a lock, and Win_Refresh runs after the
        /// progress call returns.
        /// </summary>
        private void AutoEdit_SelecteApps(Dictionary<long, ModuleAndroidIOSAppItem> AppInfo)
        {
            try
            {
                var _lock = "componentAddApp";
                var key = GetSelectedKeys();
                if (key == null)
                    return;


                var _Title = HuaweiLocalize.CN.Keys.批量修改推广位组件;

                UIHelper.ShowCustomProgress(_Title, HuaweiLocalize.CN.Keys.累计修改, customprogress =>
                {
                    customprogress.ReportProgress(0, key.Count);
                    var _Count = 0;
                    var _Progress = new Progress(_Title);
                    Parallel.ForEach(key, item =>
                    {
                        if (_Progress.IsCancel)
                            return;
                        var models = new AndroidAndIOSAppModel();
                        if (AppInfo[item.Key] == null)
                        {
                            return;
                        }
                        models.appKey = AppInfo[item.Key].appKey;
                        models.packageKey = AppInfo[item.Key].packageKey;
                        models.packageName = AppInfo[item.Key].packageName;
                        models.appName = AppInfo[item.Key].appName;
                        models.appLogo = AppInfo[item.Key].appLogo;
                        models.downloadUrl = AppInfo[item.Key].downloadUrl;
                        models.versionName = AppInfo[item.Key].versionName;
                        models.developer = AppInfo[item.Key].developer;
                        models.privacy = AppInfo[item.Key].privacy;
                        models.permission = AppInfo[item.Key].permission;
                        var count = BComponentAndroidAppDetail.AppChanged(item.Key, item.Value, models, _Progress);
                        lock (_lock)
                        {
                            _Count += count;
                        }
                    });
                    if (_Progress.IsCancel)
                        return;
                    customprogress.CompleteProgress();
                }, null, 100);

                Win_Refresh();
            }
            catch (Exception ex)
            {
                LogManager.Error("componentAddApp", ex);
            }
        }
        /// <summary>
        /// Type 0 clears MaterialLibRelations on the selected rows by writing an empty string
        /// through the usual editor path; other types change nothing.
        /// </summary>
        private void AutoEdit_TypeChangedEvent(int arg)
        {
            if (arg == 0)
            {
                CommandManager.EditManager.EditorMethod(ComponentAndroidAppDetailEditor.MaterialLibRelations, string.Empty
                , SelectedSize, GetSelectedIndexs, Win_Refresh, BComponentAndroidAppDetail.UpdataEditor, null);
            }
        }
        #endregion
    }
}
