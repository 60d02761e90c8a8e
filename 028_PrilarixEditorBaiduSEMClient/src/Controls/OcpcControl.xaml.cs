/*
 * Shows OCPC packages for the accounts picked in the left tree in a filterable WPF grid, and lets
 * the user delete, restore, upload, create and batch-edit bids for the selected rows. The
 * constructor builds a SearchCache from a joined query, builds the grid columns and
 * advanced-search columns from the saved column configuration, and then wires the events. When the
 * grid needs data, JwDataGrid_Ocpc_GetSearchIndex produces one SearchIndex per selected account,
 * and the cache turns those indexes into OcpcItem rows. Selected rows are grouped by account id
 * into dictionaries that are handed to the delete, restore, upload and price helpers. Saved search
 * templates are loaded on a worker thread, and a chosen template is turned into a WhereBuilder
 * that is applied as a custom grid filter.
 */
using Prilarix.Editor.BaiduSEM.Bll;
using Prilarix.Editor.BaiduSEM.Client.Common;
using Prilarix.Editor.BaiduSEM.Client.Controls.Progress;
using Prilarix.Editor.BaiduSEM.Helper;
using Prilarix.Editor.BaiduSEM.Model;
using static Prilarix.Editor.BaiduSEM.Model.Result;
using Prilarix.Common.Extensions;
using EnumExtensions = Prilarix.Common.Extensions.EnumExtensions;
using Prilarix.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Editor.BaiduSEM.Client.Controls.Modules;
using Prilarix.ExControl;
using Prilarix.Editor.BaiduSEM.Client.Controls.Add;
using Prilarix.Editor.BaiduSEM.Client.Controls.Edit;
using static QuaveNor.Ellanix.V4.Account;
using static QuaveNor.Ellanix.V4.Report;
using QuaveNor.Ellanix.V4;
using Prilarix.Data.V3.Ellanix;
using Prilarix.Editor.BaiduSEM.Client.Controls.Upload;
using Prilarix.Editor.BaiduSEM.Client.Controls.CommandManager;
using Prilarix.Editor.BaiduSEM.Client.Controls.Report;
using QuaveNor;
using Prilarix.Login.V4;
using EPlatform = QuaveNor.EPlatform;
using MReportConfig = QuaveNor.Ellanix.V4.Report.MReportConfig;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    /// <summary>
    /// OcpcControl.xaml 的交互逻辑
    /// </summary>
    public partial class OcpcControl : MainControlContent
    {
        /// <summary>
        /// Column-config keys passed to ColumnConfigHelper.GetColumnConfig when the grid columns
        /// are built. Because the list is static, every instance of this control reads the same
        /// configuration set.
        /// </summary>
        static List<ColumnConfigEnum> columns = new List<ColumnConfigEnum>
        {
            ColumnConfigEnum.OcpcName,
            ColumnConfigEnum.WorkStatus,
            ColumnConfigEnum.WaitAudit
        };
        /// <summary>
        /// Key under which advanced-search templates are loaded, saved and edited, and the text
        /// written with errors logged by the template handlers.
        /// </summary>
        readonly string moduleKey = "Ocpc";
        /// <summary>
        /// Created in the constructor from the joined query and two key columns, account id and
        /// target package id. Every grid load reads rows through it, and its Sort is replaced on
        /// each search-index request.
        /// </summary>
        SearchCache _Cache;
        /// <summary>
        /// Static, so every instance shares it, and GetColumns replaces it on each call.
        /// Search-template dialogs receive whatever list was built last.
        /// </summary>
        static List<MSearchColumnType> _AdvSearchColumn = new List<MSearchColumnType>();
        bool _IsLocked = false;
        /// <summary>
        /// Cleared at the end of each timer-driven LoadData callback.
        /// </summary>
        List<string> _PendingLoadData = new List<string>();
        /// <summary>
        /// Created in IniEvent with the private LoadData(TaskQueueState) as its callback. The
        /// public LoadData(List&lt;string&gt;) only queues work on it.
        /// </summary>
        LIFOTaskTimer _LIFOTaskTimer;
        /// <summary>
        /// Holds the last condition the grid passed to JwDataGrid_Ocpc_GetSearchIndex.
        /// </summary>
        ExGridDataCondition _Condition;
        /// <summary>
        /// Remembers the price submitted from either bid dialog, so the next ModuleBid opens
        /// pre-filled with it. It is null until the first submit.
        /// </summary>
        MEditPriceItem _ItemPrice;
        /// <summary>
        /// The three routed commands are bound to key gestures only when HotkeyManager returns a
        /// hotkey for them in IniEvent.
        /// </summary>
        RoutedCommand _DeleteCommand = new RoutedCommand();
        RoutedCommand _RestoreCommand = new RoutedCommand();
        RoutedCommand _SelectAllCommand = new RoutedCommand();
        /// <summary>
        /// The order matters. InitializeComponent must run first because later steps touch named
        /// elements and Resources. The cache must exist before IniDataOcpc hands it to the grid,
        /// and the handlers are attached last, once the grid is initialised.
        /// </summary>
        public OcpcControl() : base()
        {
            InitializeComponent();
            // GetCommand returns null if building the query throws, so in that case the cache is
            // created without a command.
            _Cache = new SearchCache(GetCommand(), new Column[] { Sem.Account.AccountId, Sem.OcpcList.TargetPackageId });
            IniDataOcpc();
            IniEvent();
        }
        /// <summary>
        /// 初始化表格
        /// </summary>
        void IniDataOcpc()
        {
            try
            {
                int count;
                // count receives the number of frozen columns computed by GetColumns; it is 0 if
                // building the columns failed.
                List<ExGridDataColumn> cols = GetColumns(out count);
                JwDataGrid_Ocpc.InitDataGrid(_Cache, cols, null, count, 120, 50, 800);
            }
            catch (Exception err)
            {
                _Log.Error($"", err);
            }
        }
        /// <summary>
        /// 获取表格显示的列
        /// </summary>
        /// <param name="count">固定列数</param>
        /// <returns></returns>
        List<ExGridDataColumn> GetColumns(out int count)
        {
            // Starts empty, so an exception still returns an empty list with count 0 rather than
            // null.
            List<ExGridDataColumn> result = new List<ExGridDataColumn>();
            count = 0;
            try
            {
                int configCount;
                List<ExColumnConfigModel> configs = ColumnConfigHelper.GetColumnConfig(columns, out configCount);
                // Rebuilt on every call, so calling ResetColumn again does not add duplicate
                // search columns.
                _AdvSearchColumn = new List<MSearchColumnType>();
                List<ExGridDataColumn> cols = new List<ExGridDataColumn>();
                ExGridDataColumn errorColumn;
                MSearchColumnType errorSearchColumn;
                // The local-status column is inserted at index 0 ahead of all configured columns.
                // Whether a search column is also produced depends on which switch case in
                // GetColumn its name or alias matches.
                GetColumn((SqlColumn)Sem.OcpcEditor.LocalStatus, out errorColumn, out errorSearchColumn);
                if (errorColumn != null)
                {
                    cols.Insert(0, errorColumn);
                }
                if (errorSearchColumn != null)
                {
                    _AdvSearchColumn.Add(errorSearchColumn);
                }
                SqlColumn tagSqlColumn;
                // The tag column is optional: it is inserted at position 1, right after the status
                // column, only when the display-column dictionary has a "tag" entry. Any search
                // column it yields is not kept.
                if (BOcpc.DisplayColumn.TryGetValue("tag", out tagSqlColumn))
                {
                    ExGridDataColumn tagColumn;
                    MSearchColumnType tagSearchColumn;
                    GetColumn(tagSqlColumn, out tagColumn, out tagSearchColumn);
                    if (tagColumn != null)
                    {
                        cols.Insert(1, tagColumn);
                    }
                }
                // The frozen-column count starts at 3 and grows by one for each configured column
                // marked IsFixed. For example, two fixed configs give 5.
                int fixedCount = 3;
                foreach (ExColumnConfigModel config in configs)
                {
                    SqlColumn sqlColumn;
                    // The lookup uses the lower-cased config name. A config with no matching
                    // display column is skipped entirely: it gets no grid column, no search column
                    // and no fixed-count increment.
                    if (BOcpc.DisplayColumn.TryGetValue(config.ColumnName.ToLower(), out sqlColumn))
                    {
                        ExGridDataColumn column;
                        MSearchColumnType searchColumn;
                        GetColumn(sqlColumn, out column, out searchColumn);
                        if (column != null)
                        {
                            // The saved width from the column configuration replaces whatever
                            // width GetColumn set.
                            column.Width = config.Width;
                            cols.Add(column);
                        }
                        if (searchColumn != null)
                        {
                            _AdvSearchColumn.Add(searchColumn);
                        }
                        if (config.IsFixed)
                        {
                            fixedCount++;
                        }
                    }
                }
                count = fixedCount;
                result = cols;
                return result;
            }
            catch (Exception err)
            {
                _Log.Error($"", err);
                return result;
            }
        }
        /// <summary>
        /// 生成表格列及高级搜索列
        /// </summary>
        void GetColumn(SqlColumn sqlColumn, out ExGridDataColumn column, out MSearchColumnType searchColumn)
        {
            // Both outputs start null, so an exception inside the switch leaves them null, and
            // callers check for null before using them.
            column = null;
            searchColumn = null;
            try
            {
                string columnName = sqlColumn.Name;
                // The switch keys on the alias when one is set, otherwise on the raw column name,
                // compared in lower case.
                if (!string.IsNullOrEmpty(sqlColumn.AsName))
                {
                    columnName = sqlColumn.AsName;
                }
                switch (columnName.ToLower())
                {
                    case "errorinfo":
                        {
                            DataTemplate template = null;
                            // Resources are read on the UI thread through InvokeHelper. If the
                            // resource is missing or is not a DataGridTemplateColumn, the `as`
                            // cast yields null and reading CellTemplate throws, so the catch
                            // leaves both outputs null.
                            InvokeHelper.Invoke(() =>
                            {
                                template = (this.Resources["ErrorInfoColumn"] as DataGridTemplateColumn).CellTemplate;
                            });
                            // An enum filter whose items come from CommonFilterHelper.ErrorFilter
                            // and whose WHERE clause is built by ErrorFilter in this class. No
                            // advanced-search column is produced for it.
                            ExGridDataFilter filter = new ExGridDataFilter(JwDataGridFilterType.Enum, CommonFilterHelper.ErrorFilter, ErrorFilter);
                            column = new ExGridDataColumn(sqlColumn, template, false, true, filter, null, 30, null, null);
                            searchColumn = null;
                        }
                        break;
                    case "tag":
                        {
                            DataTemplate template = null;
                            InvokeHelper.Invoke(() =>
                            {
                                template = (this.Resources["TagColumn"] as DataGridTemplateColumn).CellTemplate;
                            });
                            // The tag filter has enum items but no custom WHERE callback, so the
                            // grid builds the condition itself.
                            ExGridDataFilter filter = new ExGridDataFilter(JwDataGridFilterType.Enum, CommonFilterHelper.TagFilter, null);
                            column = new ExGridDataColumn(sqlColumn, template, false, true, filter, null, 30, null, null);
                            searchColumn = null;
                        }
                        break;
                    case "name":
                        // The name column gets a fixed header and a text filter, and appears in
                        // advanced search under the same header.
                        column = new ExGridDataColumn(sqlColumn, "名称", false, true, new ExGridDataFilter(JwDataGridFilterType.Text, null, null));
                        searchColumn = new MSearchColumnType(sqlColumn, FilterEnum.Text, null, "名称", "", false);
                        break;
                    // These three columns share one case, so each gets a numeric grid filter and a
                    // numeric advanced-search entry with default titles.
                    case "ocpcbid":
                    case "ocpcdeepcpa":
                    case "cost":
                        column = new ExGridDataColumn(sqlColumn, false, true, new ExGridDataFilter(JwDataGridFilterType.Number, null, null));
                        searchColumn = new MSearchColumnType(sqlColumn, FilterEnum.Number, null, "", "", false);
                        break;
                    case "id":
                        // The id column is shown without a filter and is not offered in advanced
                        // search.
                        column = new ExGridDataColumn(sqlColumn, false, true, null);
                        searchColumn = null;
                        break;
                    case "bid":
                        // Unlike the other numeric columns, this one passes true as the first flag
                        // to ExGridDataColumn.
                        column = new ExGridDataColumn(sqlColumn, true, true, new ExGridDataFilter(JwDataGridFilterType.Number, null, null));
                        searchColumn = new MSearchColumnType(sqlColumn, FilterEnum.Number, null, "", "", true);
                        break;
                    case "repeattag":
                        column = new ExGridDataColumn(sqlColumn, false, true, new ExGridDataFilter(JwDataGridFilterType.Text, null, null));
                        searchColumn = new MSearchColumnType(sqlColumn, FilterEnum.Text, null, "", "", true);
                        break;
                    case "packagestatus":
                        {
                            // Filter items are built from every value of the enum: the display
                            // text comes from GetAttachBinderData and the value is the enum's
                            // integer. The same item list feeds both the grid filter and the
                            // advanced-search entry.
                            List<MEnumFilterItem> items = new List<MEnumFilterItem>();
                            foreach (EPackageStatus value in Enum.GetValues(typeof(EPackageStatus)))
                            {
                                items.Add(new MEnumFilterItem() { Text = EnumExtensions.GetAttachBinderData(value), Value = (int)value });
                            }
                            column = new ExGridDataColumn(sqlColumn, false, true, new ExGridDataFilter(JwDataGridFilterType.Enum, items, null));
                            searchColumn = new MSearchColumnType(sqlColumn, FilterEnum.Enum, items, "", "", true);
                        }
                        break;
                    case "astat":
                        {
                            List<MEnumFilterItem> items = new List<MEnumFilterItem>();
                            foreach (EAstat value in Enum.GetValues(typeof(EAstat)))
                            {
                                items.Add(new MEnumFilterItem() { Text = EnumExtensions.GetAttachBinderData(value), Value = (int)value });
                            }
                            column = new ExGridDataColumn(sqlColumn, false, true, new ExGridDataFilter(JwDataGridFilterType.Enum, items, null));
                            searchColumn = new MSearchColumnType(sqlColumn, FilterEnum.Enum, items, "", "", true);
                        }
                        break;
                    case "isopen":
                        {
                            // A fixed yes/no pair mapped to 1 and 2, not to 0 and 1, so stored
                            // values must use the same numbers to match.
                            List<MEnumFilterItem> items = new List<MEnumFilterItem>();
                            items.Add(new MEnumFilterItem() { Text = "是", Value = 1 });
                            items.Add(new MEnumFilterItem() { Text = "否", Value = 2 });
                            column = new ExGridDataColumn(sqlColumn, false, true, new ExGridDataFilter(JwDataGridFilterType.Enum, items, null));
                            searchColumn = new MSearchColumnType(sqlColumn, FilterEnum.Enum, items, "", "", true);
                        }
                        break;
                    case "isdeep":
                        {
                            List<MEnumFilterItem> items = new List<MEnumFilterItem>();
                            items.Add(new MEnumFilterItem() { Text = "是", Value = 1 });
                            items.Add(new MEnumFilterItem() { Text = "否", Value = 2 });
                            column = new ExGridDataColumn(sqlColumn, false, true, new ExGridDataFilter(JwDataGridFilterType.Enum, items, null));
                            searchColumn = new MSearchColumnType(sqlColumn, FilterEnum.Enum, items, "", "", true);
                        }
                        break;
                    case "ocpclevel":
                        {
                            // Three fixed labelled choices with values 1 to 3; the label text is
                            // used exactly as written here.
                            List<MEnumFilterItem> items = new List<MEnumFilterItem>();
                            items.Add(new MEnumFilterItem() { Text = "类型1", Value = 1 });
                            items.Add(new MEnumFilterItem() { Text = "类型2", Value = 2 });
                            items.Add(new MEnumFilterItem() { Text = "类型3", Value = 3 });
                            column = new ExGridDataColumn(sqlColumn, false, true, new ExGridDataFilter(JwDataGridFilterType.Enum, items, null));
                            searchColumn = new MSearchColumnType(sqlColumn, FilterEnum.Enum, items, "", "", true);
                        }
                        break;
                    case "mode":
                        {
                            List<MEnumFilterItem> items = new List<MEnumFilterItem>();
                            items.Add(new MEnumFilterItem() { Text = "模式1", Value = 1 });
                            items.Add(new MEnumFilterItem() { Text = "模式2", Value = 2 });
                            items.Add(new MEnumFilterItem() { Text = "模式3", Value = 3 });
                            column = new ExGridDataColumn(sqlColumn, false, true, new ExGridDataFilter(JwDataGridFilterType.Enum, items, null));
                            searchColumn = new MSearchColumnType(sqlColumn, FilterEnum.Enum, items, "", "", true);
                        }
                        break;
                    // Data status uses an enum item list plus DateFlowFilter, which turns the
                    // chosen values into LIKE patterns instead of equality tests.
                    case "datastatus":
                        {
                            List<MEnumFilterItem> items = new List<MEnumFilterItem>();
                            foreach (EDataFlow value in Enum.GetValues(typeof(EDataFlow)))
                            {
                                items.Add(new MEnumFilterItem() { Text = EnumExtensions.GetAttachBinderData(value), Value = (int)value });
                            }
                            column = new ExGridDataColumn(sqlColumn, "数据状态", false, true, new ExGridDataFilter(JwDataGridFilterType.Enum, items, DateFlowFilter));
                            searchColumn = new MSearchColumnType(sqlColumn, FilterEnum.Enum, items, "数据状态", "", true);
                        }
                        break;
                    case "transtype":
                        {
                            // Conversion type items come from EtransType, and TransTypeFilter
                            // expands each chosen value into four text patterns.
                            List<MEnumFilterItem> items = new List<MEnumFilterItem>();
                            foreach (EtransType value in Enum.GetValues(typeof(EtransType)))
                            {
                                items.Add(new MEnumFilterItem() { Text = EnumExtensions.GetAttachBinderData(value), Value = (int)value });
                            }
                            column = new ExGridDataColumn(sqlColumn, "转化类型", false, true, new ExGridDataFilter(JwDataGridFilterType.Enum, items, TransTypeFilter));
                            searchColumn = new MSearchColumnType(sqlColumn, FilterEnum.Enum, items, "转化类型", "", true);
                        }
                        break;
                    case "localstatus":
                        {
                            // Local status items are built from EAssistTransTypes rather than from
                            // a status enum, and AssistTransTypeFilter matches each chosen value
                            // as a substring of the column.
                            List<MEnumFilterItem> items = new List<MEnumFilterItem>();
                            foreach (EAssistTransTypes value in Enum.GetValues(typeof(EAssistTransTypes)))
                            {
                                items.Add(new MEnumFilterItem() { Text = EnumExtensions.GetAttachBinderData(value), Value = (int)value });
                            }
                            column = new ExGridDataColumn(sqlColumn, false, true, new ExGridDataFilter(JwDataGridFilterType.Enum, items, AssistTransTypeFilter));
                            searchColumn = new MSearchColumnType(sqlColumn, FilterEnum.Enum, items, "", "", true);
                        }
                        break;
                    case "remark":
                        // Remark is rendered with the link template and has a text filter, but it
                        // is not offered in advanced search.
                        column = new ExGridDataColumn(sqlColumn, false, true, new ExGridDataFilter(JwDataGridFilterType.Text, null, null), null, null, null, null, ExTemplateType.Link);
                        searchColumn = null;
                        break;
                    default:
                        {
                            // Any other column takes its title from SqlColumn.Title with a suffix
                            // chosen by the ending of its raw Name (not its alias). The endings
                            // are tested in order, so a column named "click_mobile" titled "点击"
                            // becomes "点击(移动)". A name with none of the three endings keeps its
                            // title unchanged.
                            string title = sqlColumn.Title;
                            if (sqlColumn.Name.EndsWith("_pc"))
                            {
                                title += "(PC)";
                            }
                            else if (sqlColumn.Name.EndsWith("_mobile"))
                            {
                                title += "(移动)";
                            }
                            else if (sqlColumn.Name.EndsWith("_all"))
                            {
                                title += "(全部)";
                            }
                            column = new ExGridDataColumn(sqlColumn, title, false, true, new ExGridDataFilter(JwDataGridFilterType.Text, null, null));
                            searchColumn = new MSearchColumnType(sqlColumn, FilterEnum.Text, null, title, "", true);
                        }
                        break;
                }
            }
            catch (Exception err)
            {
                _Log.Error($"", err);
            }
        }
        /// <summary>
        /// 查询语句
        /// </summary>
        /// <returns></returns>
        Command GetCommand()
        {
            try
            {
                // Selects every display column starting from the OCPC list table. The two inner
                // joins drop packages with no editor row or no account row. The left join keeps
                // packages that have no report statistics. Grouping by the editor's package id
                // yields one row per package even when several statistics rows match.
                Command command = Sem.OcpcList.Select(BOcpc.DisplayColumn.Values.ToArray());
                command.InnerJoin(Sem.OcpcList, Sem.OcpcEditor, new ColumnPair[] { new ColumnPair(Sem.OcpcList.TargetPackageId, Sem.OcpcEditor.TargetPackageId) });
                command.InnerJoin(Sem.OcpcList, Sem.Account, new ColumnPair[] { new ColumnPair(Sem.OcpcList.AccountId, Sem.Account.AccountId) });
                command.LeftJoin(Sem.OcpcList, Sem.OcpcReportStatis, new ColumnPair[] { new ColumnPair(Sem.OcpcList.TargetPackageId, Sem.OcpcReportStatis.TargetPackageId) });
                command.Group = (GroupBy)Sem.OcpcEditor.TargetPackageId;
                return command;
            }
            catch (Exception err)
            {
                _Log.Error($"", err);
                return null;
            }
        }
        void IniEvent()
        {
            // The delete button and the delete hotkey both end in DeleOcpc, and the restore button
            // and restore hotkey both end in RestoreOcpc.
            this.JwButtonBoxItem_Delete.Click += new RoutedEventHandler(DeleOcpc);
            this.Button_Restore.Click += new RoutedEventHandler(RestoreOcpc);
            this.JwButtonBoxItem_BidEdit.Click += new RoutedEventHandler(JwButtonBoxItem_BidEdit_Click);
            this.JwButtonBoxItem_Upload.Click += new RoutedEventHandler(JwButtonBoxItem_Upload_Click);
            this.JwButtonBoxItem_PriceEdit.Click += new RoutedEventHandler(JwButtonBoxItem_PriceEdit_Click);
            this.Button_Add.Click += new RoutedEventHandler(Button_Add_Click);

            this.JwDataGrid_Ocpc.SelectedKeysChanged += JwDataGrid_Ocpc_SelectedKeysChanged;

            this.JwDataGrid_Ocpc.LoadData += JwDataGrid_Ocpc_LoadData;
            // GetSearchIndex is assigned as a delegate rather than added as an event handler, so
            // it replaces any earlier provider.
            this.JwDataGrid_Ocpc.GetSearchIndex = JwDataGrid_Ocpc_GetSearchIndex;
            this.JwDataGrid_Ocpc.SearchWatermark = "搜索（推广计划ID/推广计划名称）";
            this.JwDataGrid_Ocpc.SearchUnique = "Ocpc_" + 154.ToString();
            // Passing the private LoadData overload as the callback means queued TaskQueueState
            // items come back to that method.
            _LIFOTaskTimer = new LIFOTaskTimer(LoadData);

            this.JwComboBoxSearch_AdvSearch.SelectedValuePath = "TemplateName";
            this.JwComboBoxSearch_AdvSearch.DisplayMemberPath = "TemplateName";
            this.JwComboBoxSearch_AdvSearch.ItemBorderMouseDown += JwComboBoxSearch_AdvSearch_ItemBorderMouseDown;
            this.JwComboBoxSearch_AdvSearch.ButtonAddClick += new RoutedEventHandler(JwComboBoxSearch_AdvSearch_ButtonAddClick);
            this.JwComboBoxSearch_AdvSearch.ButtonDeleteClick += new RoutedEventHandler(JwComboBoxSearch_AdvSearch_ButtonDeleteClick);
            this.JwComboBoxSearch_AdvSearch.ButtonEditClick += new RoutedEventHandler(JwComboBoxSearch_AdvSearch_ButtonEditClick);

            // Starts an asynchronous load of the saved templates; the combo box is filled later on
            // the UI thread.
            GetSearchTemplateList();

            this.JwDataGrid_Ocpc.ColumnHeaderChanged += JwDataGrid_Ocpc_ColumnHeaderChanged;
            this.JwDataGrid_Ocpc.TrackingFilterEvent += JwDataGrid_Ocpc_TrackingFilterEvent;
            this.JwDataGrid_Ocpc.TrackingSortChangedEvent += JwDataGrid_Ocpc_TrackingSortChangedEvent;
            this.JwDataGrid_Ocpc.TrackingTextSearchEvent += JwDataGrid_Ocpc_TrackingTextSearchEvent;

            // The editor stays disabled until a selection change enables it. The delegates let it
            // read the current selection and its count, and ask this control to refresh.
            this.OcpcEdit.IsEnabled = false;
            this.OcpcEdit.GetSelectedKey = GetKeywordItemKey;
            this.OcpcEdit.GetSelectedCount += OcpcEdit_GetSelectedCount;
            this.OcpcEdit.RefreshGrid += RefreshRight;
            this.OcpcEdit.GetSelectedList += OcpcEdit_GetSelectedList;

            #region 添加快捷键
            HotkeyModel hotKey = null;
            // Each hotkey is wired only when a configured hotkey exists. Without one, the matching
            // command binding and key binding keep whatever XAML gave them.
            hotKey = HotkeyManager.GetHotkey(HotkeyNames.EvteLin_Ocpc_SelectAll);
            if (hotKey != null)
            {
                this.cmdSelectAll.Command = this._SelectAllCommand;
                this.cmdSelectAll.Executed += CmdSelectAll_Executed;
                this.kayBindSelectAll.Key = hotKey.Key;
                this.kayBindSelectAll.Modifiers = hotKey.Modifier;
                this.kayBindSelectAll.Command = this.cmdSelectAll.Command;
            }

            hotKey = HotkeyManager.GetHotkey(HotkeyNames.EvteLin_Ocpc_Delete);
            if (hotKey != null)
            {
                this.cmdDelete.Command = this._DeleteCommand;
                this.cmdDelete.Executed += CmdDelete_Executed;
                this.kayBindDelete.Key = hotKey.Key;
                this.kayBindDelete.Modifiers = hotKey.Modifier;
                this.kayBindDelete.Command = this.cmdDelete.Command;
            }

            hotKey = HotkeyManager.GetHotkey(HotkeyNames.EvteLin_Ocpc_Restore);
            if (hotKey != null)
            {
                // The restore hotkey is attached through the elements named cmdRefresh and
                // kayBindRefresh, and it runs RestoreOcpc.
                this.cmdRefresh.Command = this._RestoreCommand;
                this.cmdRefresh.Executed += CmdRefresh_Executed;
                this.kayBindRefresh.Key = hotKey.Key;
                this.kayBindRefresh.Modifiers = hotKey.Modifier;
                this.kayBindRefresh.Command = this.cmdRefresh.Command;
            }
            #endregion
        }
        #region 快捷键
        void CmdDelete_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                // Hotkey handlers pass null for sender and args. DeleOcpc and RestoreOcpc never
                // read these parameters, so this is safe for them.
                DeleOcpc(null, null);
            }
            catch (Exception err)
            {
                _Log.Error(err);
            }
        }
        void CmdRefresh_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                RestoreOcpc(null, null);
            }
            catch (Exception err)
            {
                _Log.Error(err);
            }
        }
        void CmdSelectAll_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                this.JwDataGrid_Ocpc.SelectAll();
            }
            catch (Exception err)
            {
                _Log.Error(err);
            }
        }
        #endregion

        #region 按钮事件
        /// <summary>
        /// 新建
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Add_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Each selected tree item is matched to an entry in AppConfig.AccountList by
                // converting the entry's Aid to long (0 when it is not numeric) and comparing it
                // with accId. For example, Aid "123" matches accId 123. Tree items with no
                // matching account are left out.
                List<QuaveNor.Ellanix.V4.Account.AccItem> accs = new List<QuaveNor.Ellanix.V4.Account.AccItem>();
                foreach (var item in SelectTreeItems)
                {
                    QuaveNor.Ellanix.V4.Account.AccItem curr = AppConfig.AccountList.Find(acc => Prilarix.Common.MyConvert.ToLong(acc.Aid, 0) == item.accId);
                    if (curr != null)
                    {
                        accs.Add(curr);
                    }
                }
                // The add dialog is created with null and receives only the accounts resolved
                // above.
                OcpcAdd add = new OcpcAdd(null);
                add.SetAccountItems(accs);
                ShellWindow.PopupShowDialog("新建Ocpc计划", add, Window.GetWindow(this));
            }
            catch (Exception err)
            {
                _Log.Error($"", err);
            }
        }

        /// <summary>
        /// 上传
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwButtonBoxItem_Upload_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Stops here when the demo/trial validation fails.
                if (!CommonHelper.CommonVerification.DemoTryValidation())
                {
                    return;
                }
                List<SearchKey> selectedKeys = JwDataGrid_Ocpc.GetSelectedKeys();
                if (selectedKeys == null || selectedKeys.Count == 0)
                {
                    PromptHelper.NoticeMessage("请先选择推广计划", "消息", false);
                    return;
                }
                // Package ids are grouped by account id in the order the keys appear. Each
                // selected key is cast with `as OcpcItem`, so a key of another type gives null and
                // the member access throws into the catch.
                Dictionary<long, List<long>> list = new Dictionary<long, List<long>>();
                foreach (var val in selectedKeys)
                {
                    var item = val as OcpcItem;
                    if (!list.ContainsKey(item.accountid))
                    {
                        list[item.accountid] = new List<long>();
                    }
                    list[item.accountid].Add(item.targetpackageid);
                }
                // UploadWindow receives GetKeywordList itself, so the selection is read when the
                // window calls it, not frozen at click time.
                UploadWindow win = new UploadWindow(GetKeywordList, ELocalMateriayType.ocpc, false);
                ShellWindow.PopupShowDialog($@"上传ocpc", win, Window.GetWindow(this));
            }
            catch (Exception err)
            {
                _Log.Error("", err);
            }
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DeleOcpc(object sender, RoutedEventArgs e)
        {
            try
            {
                // The selection count is checked before DeleteManager is called. DeleteManager
                // gets GetKeywordList as a callback together with the count.
                int selectedCount = this.JwDataGrid_Ocpc.SelectedCount;
                if (selectedCount == 0)
                {
                    PromptHelper.NoticeMessage("请先选择推广计划", "消息", false);
                    return;
                }
                DeleteManager.DeleOcpc(GetKeywordList, selectedCount);
            }
            catch (Exception err)
            {
                _Log.Error($"", err);
            }
        }
        private void RestoreOcpc(object sender, RoutedEventArgs e)
        {
            try
            {
                int criCount;
                // GetRestoreList already shows the "select first" notice and returns count 0 when
                // nothing is selected, so this early return shows no second message.
                Dictionary<long, List<long>> pakages = GetRestoreList(out criCount);
                if (criCount == 0)
                {
                    return;
                }
                // RefreshData is passed as the callback that reloads the grid after the restore.
                RestoreManager.RestoreOcpc(pakages, criCount, RefreshData);
            }
            catch (Exception err)
            {
                _Log.Error($"", err);
            }
        }

        /// <summary>
        /// 统一设置目标转化成本出价
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwButtonBoxItem_BidEdit_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Uses the grid's selected count. Zero shows a notice and opens no dialog.
                int criCount = OcpcEdit_GetSelectedCount();
                if (criCount == 0)
                {
                    PromptHelper.NoticeMessage("请先选择推广计划", "消息", false);
                    return;
                }
                ModuleBid win = new ModuleBid(_ItemPrice);
                win.DescText = "统一设置目标转化成本出价";
                win.Width = 340;
                win.Height = 130;
                win.ItemsText = "转化成本:";
                // The submit handler starts the edit on a worker thread and returns bid.Result
                // straight away, without waiting. _ItemPrice is updated even when starting the
                // background work throws.
                win.ClickSubmit += (btnType, wind) =>
                {
                    ModuleBid bid = (ModuleBid)wind;
                    try
                    {
                        MEditPriceItem itemPrice = bid.Result.Data;
                        ThreadPoolHelper.Work(() =>
                        {
                            string progTitle = "统一设置目标转化成本出价";
                            Prilarix.Common.Progress _Progress = new Prilarix.Common.Progress(progTitle, null);
                            // RunCustomProgressWithRule is given the confirmation text and the
                            // work lambda, which receives the progress object it shows messages
                            // through.
                            RuleValidationHelper.RunCustomProgressWithRule(_Progress, progTitle, "确定要统一设置选中Ocpc计划的目标转化成本出价吗？", (customProgress) =>
                            {
                                int index = 0;
                                int total = 0;
                                // GetKeywordList reads the selection on the UI thread and groups
                                // package ids by account. BOcpc.getOcpcEditorId maps that into the
                                // dictionary walked here, and total counts every value. For
                                // example, {1:[a,b], 2:[c]} gives total 3 and index runs 0 to 2.
                                Dictionary<long, List<long>> pakages = BOcpc.getOcpcEditorId(GetKeywordList());
                                foreach (var ret in pakages)
                                {
                                    foreach (var reym in ret.Value)
                                    {
                                        total++;
                                    }
                                }
                                foreach (var ret in pakages)
                                {
                                    // Cancellation is checked only between dictionary entries, so
                                    // the inner loop always finishes the current group. A cancel
                                    // also returns before the final message and refresh.
                                    if (_Progress.IsCancel)
                                    {
                                        return;
                                    }
                                    foreach (var reym in ret.Value)
                                    {
                                        // This path edits the OcpcBid column. index and total let
                                        // BOcpc report progress across all groups, not just the
                                        // current one.
                                        BOcpc.EditPrice(_Progress, ret.Key, reym, itemPrice, Sem.OcpcEditor.OcpcBid, index, total);
                                        index++;
                                    }
                                }
                                customProgress.ToShowMessage();
                                // RefreshRight refreshes the grid through BeginInvoke and reloads
                                // the editor, so it can be called from this worker thread.
                                RefreshRight();
                            }, null, 100);
                        }, "");
                    }
                    catch (Exception err)
                    {
                        _Log.Error("", err);
                    }
                    _ItemPrice = bid.Result.Data;
                    return bid.Result;
                };
                win.SetShow(criCount, EEditPriceType.Price, -1);
                // The price editor's upper limit is set to int.MaxValue, so the maximum allowed
                // change is bounded only by the int range.
                win.ExGroupPrice_Editor.SetChangePriceMaxValue(int.MaxValue);
                ShellWindow.PopupShowDialog($@"统一设置目标转化成本出价", win, Window.GetWindow(this));
            }
            catch (Exception err)
            {
                _Log.Error("统一设置出价弹窗失败：", err);
            }
        }

        /// <summary>
        /// 统一设置目标转化成本出价
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwButtonBoxItem_PriceEdit_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Same flow as the bid edit above, except that this one writes the OcpcDeepCpa
                // column and walks the selected keys one by one instead of grouping them by
                // account.
                int criCount = OcpcEdit_GetSelectedCount();
                if (criCount == 0)
                {
                    PromptHelper.NoticeMessage("请先选择推广计划", "消息", false);
                    return;
                }
                ModuleBid win = new ModuleBid(_ItemPrice);
                win.DescText = "统一设置目标转化成本出价";
                win.Width = 340;
                win.Height = 130;
                win.ItemsText = "转化成本:";
                win.ClickSubmit += (btnType, wind) =>
                {
                    ModuleBid bid = (ModuleBid)wind;
                    try
                    {
                        MEditPriceItem itemPrice = bid.Result.Data;
                        ThreadPoolHelper.Work(() =>
                        {
                            string progTitle = "统一设置目标转化成本出价";
                            Prilarix.Common.Progress _Progress = new Prilarix.Common.Progress(progTitle, null);
                            RuleValidationHelper.RunCustomProgressWithRule(_Progress, progTitle, "确定要统一设置选中Ocpc计划的目标转化成本出价吗？", (customProgress) =>
                            {
                                List<SearchKey> pakages = JwDataGrid_Ocpc.GetSelectedKeys();
                                int index = 0;
                                foreach (var ret in pakages)
                                {
                                    if (_Progress.IsCancel)
                                    {
                                        return;
                                    }
                                    // The first id comes from the key's DBIndex.ID. The package id
                                    // is key slot 1 cast to string and converted to long, with 0
                                    // when it does not parse. The total is the number of selected
                                    // keys.
                                    BOcpc.EditPrice(_Progress, ret.DBIndex.ID, MyConvert.ToLong((string)ret.Key[1], 0), itemPrice, Sem.OcpcEditor.OcpcDeepCpa, index, pakages.Count);
                                    index++;
                                }
                                customProgress.ToShowMessage();
                                RefreshRight();
                            }, null, 100);
                        }, "");
                    }
                    catch (Exception err)
                    {
                        _Log.Error("", err);
                    }
                    _ItemPrice = bid.Result.Data;
                    return bid.Result;
                };
                win.SetShow(criCount, EEditPriceType.Price, -1);
                win.ExGroupPrice_Editor.SetChangePriceMaxValue(int.MaxValue);
                ShellWindow.PopupShowDialog($@"统一设置目标转化成本出价", win, Window.GetWindow(this));
            }
            catch (Exception err)
            {
                _Log.Error("统一设置出价弹窗失败：", err);
            }
        }
        #endregion
        void JwDataGrid_Ocpc_ColumnHeaderChanged()
        {
            try
            {
                // Saves the current column layout under the OcpcName config on a pool thread.
                Prilarix.Common.ThreadHelper.Pool(() =>
                {
                    ColumnConfigHelper.SetConfig(ColumnConfigEnum.OcpcName, this.JwDataGrid_Ocpc.Columns);
                }, "");

            }
            catch (Exception err)
            {
                _Log.Error($"", err);
            }
        }
        private void JwDataGrid_Ocpc_SelectedKeysChanged(List<string> obj)
        {
            try
            {
                // GetOcpcEditor returns an item only when exactly one row is selected.
                OcpcItem item = GetOcpcEditor();
                this.OcpcEdit.LoadData(obj);
                // The tree-item checks set IsEnabled first, but the obj.Count test below runs on
                // every path and overrides them. As a result the editor's final state depends only
                // on whether any key is selected.
                if (SelectTreeItems.Count > 1)
                {
                    OcpcEdit.IsEnabled = false;
                }
                else if (SelectTreeItems.Count == 1)
                {
                    OcpcEdit.IsEnabled = true;
                }
                if (item != null)
                {
                    ShowWordDefect(item);
                }
                if (obj.Count > 0)
                {
                    this.OcpcEdit.IsEnabled = true;
                }
                else
                {
                    this.OcpcEdit.IsEnabled = false;
                }
            }
            catch (Exception err)
            {
                _Log.Error("切换选中数据失败：", err);
            }
        }
        /// <summary>
        /// 获取选中的推广计划Id
        /// </summary>
        /// <returns></returns>
        List<SearchKey> GetSelectedList()
        {
            return this.JwDataGrid_Ocpc.GetSelectedKeys();
        }
        /// <summary>
        /// OCPC编辑器获取选中的推广计划Id
        /// </summary>
        /// <returns></returns>
        List<SelectedIndex<long>> GetKeywordItemKey()
        {
            List<SelectedIndex<long>> result = new List<SelectedIndex<long>>();
            try
            {
                // The selection is grouped by account, and one SelectedIndex is built per account
                // with 0 as its first and last arguments. If anything throws, the list built so
                // far is returned, which may be empty.
                Dictionary<long, List<long>> resultObj = GetDicOcpc(this.JwDataGrid_Ocpc.GetSelectedKeys());
                foreach (var item in resultObj)
                {
                    result.Add(new SelectedIndex<long>(0, item.Key, item.Value, 0));
                }
            }
            catch (Exception err)
            {
                _Log.Error($"", err);
            }
            return result;
        }
        /// <summary>
        /// 获取选中的推广计划Id
        /// </summary>
        /// <returns></returns>
        Dictionary<long, List<long>> GetRestoreList(out int criCount)
        {
            try
            {
                // criCount is assigned before any early return so that the out parameter is set on
                // every path, including the catch.
                criCount = 0;
                List<SearchKey> selectedKeys = JwDataGrid_Ocpc.GetSelectedKeys();
                if (selectedKeys == null || selectedKeys.Count == 0)
                {
                    PromptHelper.NoticeMessage("请先选择推广计划", "消息", false);
                    return null;
                }
                // The count is the number of selected keys, not the number of accounts. For
                // example, three packages under two accounts give 3.
                criCount = selectedKeys.Count;
                Dictionary<long, List<long>> resultObj = new Dictionary<long, List<long>>();
                foreach (var val in selectedKeys)
                {
                    var item = val as OcpcItem;
                    if (!resultObj.ContainsKey(item.accountid))
                    {
                        resultObj[item.accountid] = new List<long>();
                    }
                    resultObj[item.accountid].Add(item.targetpackageid);
                }
                return resultObj;
            }
            catch (Exception err)
            {
                _Log.Error($"", err);
                criCount = 0;
                return null;
            }

        }
        /// <summary>
        /// OCPC编辑器获取选中的推广计划Id
        /// </summary>
        /// <returns></returns>
        Dictionary<long, List<long>> GetKeywordList()
        {
            try
            {
                List<SearchKey> keywordKeys = new List<SearchKey>();
                // The selection is read through InvokeHelper.Invoke so that worker threads, such
                // as the bid-edit lambda, can call this method and still read the grid.
                InvokeHelper.Invoke(() => {
                    keywordKeys = this.JwDataGrid_Ocpc.GetSelectedKeys();
                });
                return GetDicOcpc(keywordKeys);
            }
            catch (Exception err)
            {
                _Log.Error($"", err);
                return null;
            }

        }
        /// <summary>
        /// 按账户分组获取推广计划Id
        /// </summary>
        /// <returns></returns>
        Dictionary<long, List<long>> GetDicOcpc(List<SearchKey> keywordKeys)
        {
            try
            {
                // Keys are grouped by account id in the order they are first seen, and duplicate
                // package ids are kept. For example, keys (5,10), (5,11), (7,12) give {5:[10,11],
                // 7:[12]}. A null list, or a key that is not an OcpcItem, throws and makes the
                // method return null.
                Dictionary<long, List<long>> result = new Dictionary<long, List<long>>();
                foreach (var val in keywordKeys)
                {
                    var item = val as OcpcItem;
                    if (!result.ContainsKey(item.accountid))
                    {
                        result[item.accountid] = new List<long>();
                    }
                    result[item.accountid].Add(item.targetpackageid);
                }
                return result;
            }
            catch (Exception err)
            {
                _Log.Error($"", err);
                return null;
            }

        }
        public override void RefreshData()
        {
            this.JwDataGrid_Ocpc.ToRefreshData();
        }
        private void RefreshRight()
        {
            // The grid refresh is queued asynchronously, and the editor is then reloaded with the
            // grid's current selection.
            RefreshSiteInfo();
            this.OcpcEdit.LoadData(this.JwDataGrid_Ocpc.GetSelectedKeysList());
        }

        #region 数据处理
        public void LoadData(List<string> obj)
        {
            // Each call wraps obj in a TaskQueueState and queues it on the timer. The actual work
            // happens later in the private overload.
            _IsLocked = false;
            TaskQueueState state = new TaskQueueState();
            state.TaskParam = new object[] { obj };
            _LIFOTaskTimer.AddTask(state);
        }
        /// <summary>
        /// 批量操作过程中由超时器引发的重定位动作
        /// </summary>
        private void LoadData(TaskQueueState param)
        {
            try
            {
                // Nothing runs for a missing, cancelled or parameterless task.
                if (param == null || param.TaskCancel || param.TaskParam == null)
                {
                    return;
                }
                _ = param.TaskParam[0];
                if (param.TaskCancel)
                {
                    return;
                }
                // The single-selection item, if there is one, is passed to ShowWordDefect exactly
                // as in the selection-changed handler.
                OcpcItem item = GetOcpcEditor();
                if (item != null)
                {
                    ShowWordDefect(item);
                }
                _PendingLoadData.Clear();
            }
            catch (Exception err)
            {
                _Log.Error($"", err);
            }
        }

        /// <summary>
        /// 展开错误提示
        /// </summary>
        /// <param name="ocpcItem"></param>
        void ShowWordDefect(OcpcItem ocpcItem)
        {
            try
            {
                string localstatus = ocpcItem.localstatus;
                List<string> title = new List<string>();
                if (ocpcItem.repeattag != null)
                {
                    // The repeat tag is converted to long (0 when it is not numeric) and looked up
                    // as an error message for the platform, with an empty string as the fallback.
                    title.Add(QuaveNor.ErrorManager.GetErrorMessage(EPlatform.Baidu, MyConvert.ToLong(ocpcItem.repeattag, 0), String.Empty));
                }
                if (!ocpcItem.localstatus.Equals(""))
                {
                    title.Add(ocpcItem.localstatus);
                }
            }
            catch (Exception err)
            {
                _Log.Error($"", err);
            }
        }
        /// <summary>
        /// 获取选中数量
        /// </summary>
        int OcpcEdit_GetSelectedCount()
        {
            return this.JwDataGrid_Ocpc.SelectedCount;
        }
        /// <summary>
        /// 获取表格选中数据信息
        /// </summary>
        /// <returns></returns>
        List<OcpcItem> OcpcEdit_GetSelectedList()
        {
            try
            {
                // No selection gives an empty list, and an exception gives null. Keys that are not
                // OcpcItem become null entries rather than being dropped.
                List<SearchKey> keywordKeys = JwDataGrid_Ocpc.GetSelectedKeys();
                if (keywordKeys == null || keywordKeys.Count <= 0)
                {
                    return new List<OcpcItem>();
                }
                return keywordKeys.Select(key => key as OcpcItem).ToList();
            }
            catch (Exception err)
            {
                _Log.Error($"", err);
                return null;
            }
        }
        /// <summary>
        /// 获取选中数据的索引
        /// </summary>
        /// <returns></returns>
        List<SelectedIndex<long>> GetKeywordSelectKey()
        {
            // The stopwatch times the whole grouping, and the elapsed milliseconds are written to
            // the console on every call.
            var ss = new System.Diagnostics.Stopwatch();
            ss.Start();
            List<SelectedIndex<long>> resultObj = new List<SelectedIndex<long>>();
            try
            {
                Dictionary<int, Dictionary<long, List<long>>> selectedKeyItems = GetDicKeyword(this.JwDataGrid_Ocpc.GetSelectedKeys());
                foreach (var items in selectedKeyItems)
                {
                    foreach (var item in items.Value)
                    {
                        // One SelectedIndex is produced per (platform, database id) pair, carrying
                        // that pair's package ids.
                        resultObj.Add(new SelectedIndex<long>(items.Key, item.Key, item.Value, 0));
                    }
                }
            }
            catch (Exception err)
            {
                _Log.Error($"", err);
            }

            ss.Stop();
            Console.WriteLine("GetKeywordSelectKey" + ss.ElapsedMilliseconds.ToString());
            return resultObj;
        }
        /// <summary>
        /// 获取选中数据的标记
        /// </summary>
        Dictionary<int, Dictionary<long, List<long>>> GetDicKeyword(List<SearchKey> keywordKeys)
        {
            try
            {
                // Keys are grouped on three levels: platform converted to int (0 when not
                // numeric), then DBIndex.ID, then package ids parsed from key slot 1. For example,
                // two keys on platform 1, id 9, packages 4 and 5 give {1:{9:[4,5]}}. A null list
                // throws in ToArray and the method returns null.
                Dictionary<int, Dictionary<long, List<long>>> result = new Dictionary<int, Dictionary<long, List<long>>>();
                SearchKey[] keyIds = keywordKeys.ToArray();
                if (keyIds == null || keyIds.Length == 0)
                {
                    return result;
                }
                foreach (var item in keyIds)
                {
                    int dbin = MyConvert.ToInt(item.DBIndex.Plat, 0);
                    long dbid = item.DBIndex.ID;
                    long packid = MyConvert.ToLong((string)item.Key[1], 0);
                    if (!result.ContainsKey(dbin))
                    {
                        result[dbin] = new Dictionary<long, List<long>>();
                    }
                    if (!result[dbin].ContainsKey(dbid))
                    {
                        result[dbin][dbid] = new List<long>();
                    }
                    result[dbin][dbid].Add(packid);
                }
                return result;
            }
            catch (Exception err)
            {
                _Log.Error($"", err);
                return null;
            }

        }
        /// <summary>
        /// 查询对应的Ocpc编辑器信息
        /// </summary>
        /// <returns></returns>
        private OcpcItem GetOcpcEditor()
        {
            try
            {
                // Exactly one selected row is required. None, several, or a null list returns
                // null.
                List<SearchKey> allKey = JwDataGrid_Ocpc.GetSelectedKeys();
                if (allKey == null || allKey.Count != 1)
                {
                    return null;
                }
                return allKey[0] as OcpcItem;
            }
            catch (Exception err)
            {
                _Log.Error($"", err);
                return null;
            }
        }



        /// <summary>
        /// 加载表格数据
        /// </summary>
        /// <param name="condition"></param>
        OcpcItem[] JwDataGrid_Ocpc_LoadData(ExGridDataCondition condition)
        {
            // The grid's load request is answered by building search indexes from the condition
            // and letting the cache fetch the matching OcpcItem rows. A null index array from a
            // failure is passed on to the cache.
            return _Cache.GetIndexs<OcpcItem>(JwDataGrid_Ocpc_GetSearchIndex(condition));
        }
        /// <summary>
        /// 获取查询索引
        /// </summary>
        /// <param name="condition"></param>
        /// <returns></returns>
        SearchIndex[] JwDataGrid_Ocpc_GetSearchIndex(ExGridDataCondition condition)
        {
            try
            {
                _Condition = condition;
                List<SearchIndex> result = new List<SearchIndex>();
                // One index is built per selected tree item, so with no tree items the grid gets
                // an empty array.
                foreach (MLeftTreeFilter lefttree in SelectTreeItems)
                {
                    SearchIndex idx = new SearchIndex();
                    //插入数据库索引
                    idx.Index = DBKeyHelper.GetTableIndex(lefttree.plat, lefttree.accId);
                    // The same WhereBuilder instance from the grid condition is assigned to every
                    // account's index, so all accounts are filtered by that one object.
                    if (_Condition != null && _Condition.Where != null)
                    {
                        idx.Where = _Condition.Where;
                    }
                    WhereBuilder builder = null;
                    if (idx.Where == null)
                    {
                        idx.Where = builder;
                    }
                    else
                    {
                        idx.Where.And(builder);
                    }
                    result.Add(idx);
                    Prilarix.Data.V3.SEM.OcpcReportStatis reportStatis = new Prilarix.Data.V3.SEM.OcpcReportStatis();
                    // Report statistics are run for each account's table index before rows are
                    // read. When no report setting is returned, the range goes from seven days
                    // before now to one day before now, time of day included, with the default
                    // device.
                    MReportConfig reportConfig = Prilarix.Data.V3.Ellanix.DataManager.Methods.GetReportSetEvent();
                    if (reportConfig == null)
                    {
                        reportConfig = new MReportConfig() { startDate = DateTime.Now.AddDays(-7), endDate = DateTime.Now.AddDays(-1) };
                    }
                    reportStatis.ExecuteSelect(reportConfig.device, reportConfig.startDate, reportConfig.endDate, idx.Index);
                }
                // condition is dereferenced here without a null check, so a null condition throws
                // and the method logs and returns null.
                _Cache.Sort = condition.Sort;
                return result.ToArray();

            }
            catch (Exception err)
            {
                _Log.Error($"", err);
                return null;
            }
        }
        /// <summary>
        /// 重置表格显示的列
        /// </summary>
        public void ResetColumn()
        {
            try
            {
                int count;
                // Rebuilding the columns also rebuilds the shared advanced-search column list. The
                // grid then resets its columns with the new fixed count and reloads.
                List<ExGridDataColumn> cols = GetColumns(out count);
                JwDataGrid_Ocpc.ResetColumn(_Cache, cols, null, count);
                JwDataGrid_Ocpc.ToRefreshData();
            }
            catch (Exception err)
            {
                _Log.Error($"", err);
            }
        }
        /// <summary>
        /// 刷新界面
        /// </summary>
        void RefreshSiteInfo()
        {
            // Queued with BeginInvoke so worker threads can call this method without blocking. Any
            // failure is logged inside the queued action.
            InvokeHelper.BeginInvoke(() =>
            {
                try
                {
                    JwDataGrid_Ocpc.FreshChontrol();
                }
                catch (Exception err)
                {
                    _Log.Error($"", err);
                }
            });
        }

        #endregion

        #region 高级搜索
        void JwComboBoxSearch_AdvSearch_ItemBorderMouseDown(object sender, RoutedEventArgs e)
        {
            try
            {
                // The clicked template is taken from the Border's Tag. A template whose conditions
                // produce no clauses is ignored, so it does not clear an active filter. Otherwise
                // it is applied under the "ADVSEARCH" filter key with the template name, and the
                // grid reloads.
                MAdvSearchTemplateItem selectedTemplate = null;
                if (sender is Border border)
                {
                    selectedTemplate = border.Tag as MAdvSearchTemplateItem;
                }
                if (selectedTemplate == null)
                {
                    return;
                }
                WhereBuilder where = GetAdvSearchWhere(selectedTemplate.Conditions);
                if (where.WhereCount <= 0)
                {
                    return;
                }
                JwDataGrid_Ocpc.SetFilterCustomWhere("ADVSEARCH", selectedTemplate.TemplateName, where);
                RefreshData();
            }
            catch (Exception err)
            {
                _Log.Error($"", err);
            }
        }

        public WhereBuilder GetAdvSearchWhere(List<MAdvSearchColumnCondition> conditions)
        {
            try
            {
                // Every condition adds its clause with And, so a row must satisfy all of them. A
                // null or empty list gives an empty builder rather than null.
                WhereBuilder where = new WhereBuilder();
                if (conditions == null || conditions.Count <= 0)
                {
                    return where;
                }
                foreach (var condition in conditions)
                {
                    Column column = condition.Column;
                    string columnLower = condition.Column.Name.ToLower();
                    switch (columnLower)
                    {
                        // Each chosen value expands into four LIKE patterns. For value 2 they are
                        // "%2^^0^^%", "%2^^1^^%", "%^^2^^1^^%" and "%^^2^^0^^%". The Is sign
                        // combines them with the `*` operator on the condition's column; any other
                        // sign uses `^`.
                        case "localstatus":
                            List<Value> localstatus = new List<Value>();
                            if (condition.Filter.FilterSign == EFilterSign.Is)
                            {
                                for (int i = 0; i < condition.Filter.ValueList.Count; i++)
                                {
                                    localstatus.Add("%" + condition.Filter.ValueList[i].ToString() + "^^0^^%");
                                    localstatus.Add("%" + condition.Filter.ValueList[i].ToString() + "^^1^^%");
                                    localstatus.Add("%^^" + condition.Filter.ValueList[i].ToString() + "^^1^^%");
                                    localstatus.Add("%^^" + condition.Filter.ValueList[i].ToString() + "^^0^^%");
                                }
                                where.And(column * localstatus.ToArray());
                            }
                            else
                            {
                                for (int i = 0; i < condition.Filter.ValueList.Count; i++)
                                {
                                    localstatus.Add("%" + condition.Filter.ValueList[i].ToString() + "^^0^^%");
                                    localstatus.Add("%" + condition.Filter.ValueList[i].ToString() + "^^1^^%");
                                    localstatus.Add("%^^" + condition.Filter.ValueList[i].ToString() + "^^1^^%");
                                    localstatus.Add("%^^" + condition.Filter.ValueList[i].ToString() + "^^0^^%");
                                }
                                where.And(column ^ localstatus.ToArray());
                            }
                            continue;
                        case "transtype":
                            {
                                //推广状态0新增 1曾推广现已暂停 2从未推广暂停 3当前已经推广直接修改
                                MSearchFilterItem selectItem = condition.Filter;
                                List<Value> local = new List<Value>();
                                //是
                                if (selectItem.FilterSign == EFilterSign.Is)
                                {
                                    // The patterns are the same four as for local status, but the
                                    // clause is always placed on the editor's TransType column,
                                    // whatever column the condition names.
                                    foreach (var item in selectItem.ValueList)
                                    {
                                        local.Add("%" + item.ToString() + "^^0^^%");
                                        local.Add("%" + item.ToString() + "^^1^^%");
                                        local.Add("%^^" + item.ToString() + "^^1^^%");
                                        local.Add("%^^" + item.ToString() + "^^0^^%");
                                    }
                                    where.And(Sem.OcpcEditor.TransType * local.ToArray());
                                    // This moves on to the next condition, so later conditions in
                                    // the list are still added.
                                    continue;
                                }
                                else
                                {
                                    foreach (var item in selectItem.ValueList)
                                    {
                                        local.Add("%" + item.ToString() + "^^0^^%");
                                        local.Add("%" + item.ToString() + "^^1^^%");
                                        local.Add("%^^" + item.ToString() + "^^1^^%");
                                        local.Add("%^^" + item.ToString() + "^^0^^%");
                                    }
                                    where.And(Sem.OcpcEditor.TransType ^ local.ToArray());
                                    continue;
                                }
                            }
                        case "datastatus":
                            {
                                //是
                                MSearchFilterItem selectItem = condition.Filter;
                                List<Value> local = new List<Value>();
                                if (selectItem.FilterSign == EFilterSign.Is)
                                {
                                    // Patterns are built from the raw value's text, not converted
                                    // to int as in DateFlowFilter, and they always target the
                                    // editor's DataFlow column.
                                    foreach (var item in selectItem.ValueList)
                                    {
                                        local.Add("%" + item.ToString() + "%");
                                    }
                                    where.And(Sem.OcpcEditor.DataFlow * local.ToArray());
                                    // Like conversion type, a data status condition moves on to the
                                    // next condition. Its pattern is just "%value%", so for example 1 also
                                    // matches text that contains 12.
                                    continue;
                                }
                                else
                                {
                                    foreach (var item in selectItem.ValueList)
                                    {
                                        local.Add("%" + item.ToString() + "%");
                                    }
                                    where.And(Sem.OcpcEditor.DataFlow ^ local.ToArray());
                                    continue;
                                }
                            }
                        case "repeattag":
                            {
                                //为空
                                if (condition.Filter.FilterSign == EFilterSign.IsNull || condition.Filter.FilterSign == EFilterSign.IsNotNull)
                                {
                                    if (condition.Filter.FilterSign == EFilterSign.IsNull)
                                    {
                                        where.And(condition.Column == (Value)0);
                                        continue;
                                    }
                                    where.And(condition.Column != (Value)0);
                                }
                                WhereBuilder builder = AdvSearchManager.FilterValue(condition.Column, condition.Filter);
                                if (builder.WhereCount <= 0)
                                {
                                    continue;
                                }
                                where.And(builder);
                                continue;
                            }
                        default:
                            // For DateTime columns the null tests are rewritten: IsNull becomes Is
                            // with a single empty value, and IsNotNull becomes NotLike with a
                            // single empty value. This changes the condition object held by the
                            // template. Because IsNull is rewritten to Is first, the second check
                            // cannot also match.
                            if (condition.Column.Type == DataType.DateTime)
                            {
                                if (condition.Filter.FilterSign == EFilterSign.IsNull || condition.Filter.FilterSign == EFilterSign.IsNotNull)
                                {
                                    if (condition.Filter.FilterSign == EFilterSign.IsNull)
                                    {
                                        condition.Filter.FilterSign = EFilterSign.Is;
                                        condition.Filter.TextList = new List<string>() { "" };
                                        condition.Filter.ValueList = new List<object>() { "" };
                                    }
                                    if (condition.Filter.FilterSign == EFilterSign.IsNotNull)
                                    {
                                        condition.Filter.FilterSign = EFilterSign.NotLike;
                                        condition.Filter.TextList = new List<string>() { "" };
                                        condition.Filter.ValueList = new List<object>() { "" };
                                    }
                                    WhereBuilder builder = AdvSearchManager.FilterValue(condition.Column, condition.Filter);
                                    if (builder.WhereCount <= 0)
                                    {
                                        continue;
                                    }
                                    where.And(builder);
                                    continue;
                                }
                            }
                            {
                                // All other columns use the shared FilterValue builder, and a
                                // condition that yields no clause is skipped rather than added
                                // empty.
                                WhereBuilder builder = AdvSearchManager.FilterValue(condition.Column, condition.Filter);
                                if (builder.WhereCount <= 0)
                                {
                                    continue;
                                }
                                where.And(builder);
                                continue;
                            }
                    }
                }
                return where;

            }
            catch (Exception err)
            {
                // Returns null on failure. The mouse-down handler then throws on WhereCount and
                // logs, while RefreshAdvSearch passes the null filter straight to the grid.
                _Log.Error($"", err); return null;
            }
        }

        void JwComboBoxSearch_AdvSearch_ButtonEditClick(object sender, RoutedEventArgs e)
        {
            try
            {
                MAdvSearchTemplateItem selectedTemplate = null;
                if (sender is Button but)
                {
                    // The template to edit comes from the button's Tag. The dialog gets the module
                    // key, the current search columns and a callback that reloads and applies the
                    // saved template.
                    selectedTemplate = but.Tag as MAdvSearchTemplateItem;
                }
                if (selectedTemplate == null)
                {
                    return;
                }
                ModuleAdvSearch win = new ModuleAdvSearch();
                win.IniAdvSearch(moduleKey, _AdvSearchColumn, (template) =>
                {
                    RefreshAdvSearch(template);
                }, selectedTemplate);
                ShellWindow.PopupShowDialog($@"编辑搜索模板", win, Window.GetWindow(this));
            }
            catch (Exception err)
            {
                _Log.Error($"{moduleKey}", err);
            }
        }
        void JwComboBoxSearch_AdvSearch_ButtonDeleteClick(object sender, RoutedEventArgs e)
        {
            try
            {
                MAdvSearchTemplateItem selectedTemplate = null;
                if (sender is Button but)
                {
                    selectedTemplate = but.Tag as MAdvSearchTemplateItem;
                }
                if (selectedTemplate == null)
                {
                    return;
                }
                // Deletion needs a Yes answer. The templates are then reloaded for the current
                // user, the first one with a matching UUID is removed, the whole collection is
                // saved back, and the combo box is refilled. If no UUID matches, the unchanged
                // collection is saved.
                if (Prilarix.Control.JwMessageBox.Show("确定要删除 " + selectedTemplate.TemplateName + " 搜索方案吗？", "消息", JwMessageBoxButton.YesNo) != MessageBoxResult.Yes)
                {
                    return;
                }
                MSearchTemplates advTemplates = AdvSearchManager.GetSearchTemplates(moduleKey, QuaveNor.Ellanix.V4.User.UserId, Sem.DataBase);
                MAdvSearchTemplateItem deleteTemp = null;
                foreach (var template in advTemplates)
                {
                    if (selectedTemplate.UUID == template.UUID)
                    {
                        deleteTemp = template;
                        break;
                    }
                }
                if (deleteTemp != null)
                {
                    advTemplates.Remove(deleteTemp);
                }
                AdvSearchManager.SaveTemplates(moduleKey, QuaveNor.Ellanix.V4.User.UserId, advTemplates);
                GetSearchTemplateList();
            }
            catch (Exception err)
            {
                _Log.Error($"{moduleKey}", err);
            }
        }
        void JwComboBoxSearch_AdvSearch_ButtonAddClick(object sender, RoutedEventArgs e)
        {
            try
            {
                ModuleAdvSearch win = new ModuleAdvSearch();
                // Passing null as the template opens the dialog for a new template; the same
                // callback applies it after saving.
                win.IniAdvSearch(moduleKey, _AdvSearchColumn, (template) =>
                {
                    RefreshAdvSearch(template);
                }, null);
                ShellWindow.PopupShowDialog($@"编辑搜索模板", win, Window.GetWindow(this));
            }
            catch (Exception err)
            {
                _Log.Error($"{moduleKey}", err);
            }
        }
        /// <summary>
        /// 重置搜索方案
        /// </summary>
        /// <param name="advTemplate"></param>
        void RefreshAdvSearch(MAdvSearchTemplateItem advTemplate)
        {
            try
            {
                // The template list is always refilled. A null template stops after that.
                // Otherwise its filter is applied and the grid reloads, even when the filter is
                // empty, unlike the mouse-down handler.
                GetSearchTemplateList();
                if (advTemplate == null)
                {
                    return;
                }
                WhereBuilder where = GetAdvSearchWhere(advTemplate.Conditions);
                JwDataGrid_Ocpc.SetFilterCustomWhere("ADVSEARCH", advTemplate.TemplateName, where);
                RefreshData();
            }
            catch (Exception err)
            {
                _Log.Error($"", err);
            }
        }

        /// <summary>
        /// 获取本地搜索方案
        /// </summary>
        void GetSearchTemplateList()
        {
            try
            {
                // Templates are read on a worker thread, and ItemsSource is set later through
                // BeginInvoke on this control.
                ThreadPoolHelper.Work(() =>
                {
                    MSearchTemplates advTemplates = AdvSearchManager.GetSearchTemplates(moduleKey, QuaveNor.Ellanix.V4.User.UserId, Sem.DataBase);
                    InvokeHelper.BeginInvoke(() =>
                    {
                        this.JwComboBoxSearch_AdvSearch.ItemsSource = advTemplates;
                    }, this);
                }, "");
            }
            catch (Exception err)
            {
                _Log.Error($"", err);
            }
        }

        #endregion

        #region 表格操作记录
        void JwDataGrid_Ocpc_TrackingTextSearchEvent(object obj)
        {
            // Records a text-search event through TrackingManager without waiting for it to
            // finish.
            TrackingManager.ClickAsync(ETrackCode.DataControl, 2001000, $"搜索Ocpc", ModelStudio.TrackingResType.EllanixHelp);
        }
        void JwDataGrid_Ocpc_TrackingSortChangedEvent(object obj)
        {
            string columnName = string.Empty;
            // When the argument is not a JwDataGridColumnSort, the event is still recorded, with
            // an empty column name.
            if (obj is JwDataGridColumnSort columnSort)
            {
                columnName = columnSort.ColumnSortName;
            }
            TrackingManager.ClickAsync(ETrackCode.DataControl, 2005000, $"排序Ocpc列:{columnName}", ModelStudio.TrackingResType.EllanixHelp);
        }

        void JwDataGrid_Ocpc_TrackingFilterEvent(object obj)
        {
            // Only ExGridDataColumn arguments are recorded; other arguments produce no tracking
            // event.
            if (obj is ExGridDataColumn column)
            {
                TrackingManager.ClickAsync(ETrackCode.DataControl, 2002000, $"筛选Ocpc列:{column.ColumnName}", ModelStudio.TrackingResType.EllanixHelp);
            }
        }

        #endregion

        #region 编辑框

        private void KeywordEdit_Loaded(object sender, RoutedEventArgs e)
        {

        }
        #endregion
        private WhereBuilder ErrorFilter(SqlColumn column, MSearchFilter param)
        {
            WhereBuilder filterWhere = new WhereBuilder();
            try
            {
                Column localstatus = column.Column;
                MSearchFilterItem selectItem = param.FilterItem;
                // Two selected values return null, which adds no filter. Otherwise the first value
                // is read as int, with 0 when there is no value or it is not numeric.
                if (selectItem.ValueList != null && selectItem.ValueList.Count == 2)
                {
                    return null;
                }
                int hasError = 0;
                if (selectItem.ValueList != null && selectItem.ValueList.Count > 0)
                {
                    hasError = Prilarix.Common.MyConvert.ToInt(selectItem.ValueList[0], 0);
                }
                // With 0, rows match when the local status holds real text (not empty, not "NULL",
                // not null) or the repeat tag is non-zero and not null. Any other value matches
                // the opposite: an empty local status and a zero or null repeat tag.
                if (hasError == 0)
                {
                    filterWhere = Sem.OcpcEditor.LocalStatus != "" & Sem.OcpcEditor.LocalStatus != "NULL" & Sem.OcpcEditor.LocalStatus != new Value(null);
                    filterWhere.Or(Sem.OcpcEditor.RepeatTag != (Value)0 & Sem.OcpcEditor.RepeatTag != new Value(null));
                }
                else
                {
                    filterWhere = Sem.OcpcEditor.LocalStatus == "" | Sem.OcpcEditor.LocalStatus == "NULL" | Sem.OcpcEditor.LocalStatus == new Value(null);
                    filterWhere.And(Sem.OcpcEditor.RepeatTag == (Value)0 | Sem.OcpcEditor.RepeatTag == new Value(null));
                }
                return filterWhere;

            }
            catch (Exception err)
            {
                _Log.Error($"", err);
                return filterWhere;
            }

        }
        /// <summary>
        /// 推广状态筛选
        /// </summary>
        /// <param name="column"></param>
        /// <param name="param"></param>
        /// <returns></returns>
        private WhereBuilder DateFlowFilter(SqlColumn column, MSearchFilter param)
        {
            // Each value is converted to int (0 when it is not numeric) and wrapped as "%n%"
            // against the editor's DataFlow column. For example, 1 and 3 give "%1%" and "%3%".
            // There is no negated form here.
            WhereBuilder filterWhere = new WhereBuilder();
            try
            {
                Column dataflow = column.Column;
                MSearchFilterItem selectItem = param.FilterItem;
                List<Value> local = new List<Value>();
                foreach (var item in selectItem.ValueList)
                {
                    local.Add("%" + Prilarix.Common.MyConvert.ToInt(item, 0).ToString() + "%");
                }
                filterWhere.And(Sem.OcpcEditor.DataFlow * local.ToArray());
                return filterWhere;

            }
            catch (Exception err)
            {
                _Log.Error($"", err);
                return filterWhere;
            }

        }
        /// <summary>
        /// 转化类型筛选
        /// </summary>
        /// <param name="column"></param>
        /// <param name="param"></param>
        /// <returns></returns>
        private WhereBuilder TransTypeFilter(SqlColumn column, MSearchFilter param)
        {
            // Every chosen value expands into the same four patterns used by advanced search,
            // always against the editor's TransType column. The catch returns whatever was built
            // before the failure.
            WhereBuilder filterWhere = new WhereBuilder();
            try
            {
                Column transype = column.Column;
                MSearchFilterItem selectItem = param.FilterItem;
                List<Value> local = new List<Value>();
                foreach (var item in selectItem.ValueList)
                {
                    local.Add("%" + item.ToString() + "^^0^^%");
                    local.Add("%" + item.ToString() + "^^1^^%");
                    local.Add("%^^" + item.ToString() + "^^1^^%");
                    local.Add("%^^" + item.ToString() + "^^0^^%");
                }
                filterWhere.And(Sem.OcpcEditor.TransType * local.ToArray());
                return filterWhere;

            }
            catch (Exception err)
            {
                _Log.Error($"", err);
                return filterWhere;
            }

        }
        /// <summary>
        /// 辅助转化类型筛选
        /// </summary>
        /// <param name="column"></param>
        /// <param name="param"></param>
        /// <returns></returns>
        private WhereBuilder AssistTransTypeFilter(SqlColumn column, MSearchFilter param)
        {
            // Unlike the other callbacks, this one filters on the column it is given, wrapping
            // each raw value as "%value%" with no int conversion.
            WhereBuilder filterWhere = new WhereBuilder();
            try
            {
                Column assistTransType = column.Column;
                MSearchFilterItem selectItem = param.FilterItem;
                List<Value> local = new List<Value>();
                foreach (var item in selectItem.ValueList)
                {
                    local.Add("%" + item.ToString() + "%");
                }
                filterWhere.And(assistTransType * local.ToArray());
                return filterWhere;
            }
            catch (Exception err)
            {
                _Log.Error($"", err);
                return filterWhere;
            }
        }


    }

}
