/*
 * Shows an account grid whose rows come from a query over the account table left-joined to its
 * report statistics table, filtered by the accounts selected in the left tree. Grid columns are
 * built from saved column settings. The shared search cache must exist before the grid is set up,
 * because the grid's load, sort and summary delegates all go through it. The toolbar can refresh
 * account info through a group of per-account progress tasks run asynchronously, and it can change
 * budgets through a popup that runs one edit task per selected account. It also exports rows or
 * details. Saved advanced-search templates and the static search-column list are loaded on
 * thread-pool threads and handed back to the UI.
 */
namespace Prilarix.HuiChuan.Client.Controls
{
    using Account = QuaveNor.Feed.Lanmenia.Account;
    using Prilarix.Common;
    using Prilarix.Control;
    using Prilarix.Data.V3;
    using Prilarix.Data.V3.Ellanix;
    using Prilarix.ExControl;
    using Prilarix.HuiChuan.Bll;
    using Prilarix.HuiChuan.Client.Common;
    using Prilarix.HuiChuan.Client.Controls.CommandManager;
    using Prilarix.HuiChuan.Common;
    using Prilarix.HuiChuan.Helper;
    using Prilarix.HuiChuan.Model;
    using QuaveNor.Feed.Lanmenia;
    using QuaveNor.Feed.Lanmenia.Model;
    using QuaveNor.Ellanix;
    using static QuaveNor.Ellanix.Account;
    using Prilarix.LanmeNia;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using ColumnConfigEnum = Prilarix.HuiChuan.ColumnConfigEnum;
    using InvokeHelper = Prilarix.Control.InvokeHelper;
    using IResultState = Prilarix.HuiChuan.Client.Controls.ResultState;

    public partial class AccountControl : MainControlContent
    {
        /// <summary>
        /// Column set passed to ColumnConfigHelper.GetColumnConfig; a saved entry becomes a grid
        /// column only if its lowercased name is also a key of BAccount.DisplayColumn.
        /// </summary>
        private static readonly List<ColumnConfigEnum> _mColumnConfigEnums = new List<ColumnConfigEnum>
        {
            ColumnConfigEnum.AccountId,
            ColumnConfigEnum.AccountName,
            ColumnConfigEnum.CanReach,
            ColumnConfigEnum.CanShow,
            ColumnConfigEnum.FinanceStatus,
            ColumnConfigEnum.AuditStatus,
            ColumnConfigEnum.AccountPoint,
            ColumnConfigEnum.Balance,
            ColumnConfigEnum.Mtime,
            ColumnConfigEnum.AccountGroupName
        };

        /// <summary>
        /// One key ties several things together: the background job label, loading and saving
        /// templates through AdvSearchManager, and the custom filter slot set on the grid when a
        /// template is applied.
        /// </summary>
        private readonly string _mAdvSearchKey = "advsearch_account";
        /// <summary>
        /// Incremented once by each account-info refresh task, and those tasks are started with
        /// RunAsync.
        /// </summary>
        private int _iEditCount;
        /// <summary>
        /// Built once in the constructor from LoadTable's command; GetSearchIndex writes its Sort
        /// and the grid's LoadData delegate reads rows from it.
        /// </summary>
        private SearchCache _mAccountDetailSearchCache;
        /// <summary>
        /// Used only by CreateSummaryRow to compute the grid's summary row.
        /// </summary>
        private ControlHelper _accountSummary = new ControlHelper();

        /// <summary>
        /// Static, so all instances share it; IniAdvSearchColumns replaces it on a thread-pool
        /// thread, and the add and edit dialogs receive whatever list is current when they open.
        /// </summary>
        private static List<MSearchColumnType> _tMSearchColumnTypeList = new List<MSearchColumnType>();

        public AccountControl()
        {
            // Starts empty so that GetSearchIndex yields an empty index array and the refresh
            // handler returns early until tree selections are assigned.
            SelectTreeItems = new List<MLeftTreeFilter>();

            InitializeComponent();

            // Must run before DataGridIni, which passes this cache to InitDataGrid and captures it
            // in the LoadData delegate.
            _mAccountDetailSearchCache = new SearchCache(LoadTable(), Array.Empty<Column>());

            DataGridIni();
            RegistEvents();
        }

        private void DataGridIni()
        {
            try
            {
                // IniDataGridColumns is evaluated first, so iFixed already holds the fixed-column
                // count when InitDataGrid receives it.
                JwDataGrid_Account.InitDataGrid<ExGridDataColumn>(_mAccountDetailSearchCache, IniDataGridColumns(out int iFixed), null, iFixed);

                // The search-column list covers every display column, so it is built off the UI
                // thread; the string only labels the job.
                ThreadPoolHelper.Work(IniAdvSearchColumns, $@"{_mAdvSearchKey}同步搜索模版.{nameof(IniAdvSearchColumns)}");
            }
            catch (Exception ex)
            {
                AppConfig.LogHC.Error($@"初始化.{nameof(DataGridIni)}", ex);
            }
        }

        /// <summary>
        /// Walks the saved column settings in order and maps each to a display column, copying the
        /// saved width onto it. nFixed starts at 1 and gains one for each fixed entry that exists
        /// in DisplayColumn. Example: AccountId and AccountName fixed plus Balance unfixed gives 3
        /// columns and nFixed = 3.
        /// </summary>
        private List<ExGridDataColumn> IniDataGridColumns(out int nFixed)
        {
            List<ExColumnConfigModel> tExColumnConfigModelList = ColumnConfigHelper.GetColumnConfig(_mColumnConfigEnums, out int nVersion);

            List<ExGridDataColumn> tExGridDataColumnList = new List<ExGridDataColumn>();

            nFixed = 1;

            foreach (ExColumnConfigModel tExColumnConfigModel in tExColumnConfigModelList)
            {
                // Settings whose name has no display column are dropped entirely and do not count
                // toward nFixed.
                if (BAccount.DisplayColumn.TryGetValue((tExColumnConfigModel.ColumnName).ToLower(), out SqlColumn _column))
                {
                    CreateDataGridColumn(_column, out ExGridDataColumn _tExGridDataColumn, out MSearchColumnType _MSearchColumnType);

                    if (_tExGridDataColumn != null)
                    {
                        // The saved width overrides whatever width CreateDataGridColumn chose.
                        _tExGridDataColumn.Width = tExColumnConfigModel.Width;

                        tExGridDataColumnList.Add(_tExGridDataColumn);
                    }

                    // Counted even when column creation failed and returned null, because the
                    // fixed flag comes from the setting, not the built column.
                    if (tExColumnConfigModel.IsFixed)
                    {
                        nFixed++;
                    }
                }
            }

            return tExGridDataColumnList;
        }

        /// <summary>
        /// Picks the grid filter and the advanced-search filter type by lowercased column name, so
        /// each grid column and its advanced-search entry use the same kind of filter. If
        /// construction throws, both outputs are null, and both callers skip null results.
        /// </summary>
        private void CreateDataGridColumn(SqlColumn aColumn, out ExGridDataColumn bExGridDataColumn, out MSearchColumnType cMSearchColumnType)
        {
            try
            {
                switch (aColumn.Name.ToLower())
                {
                    case "accountid":
                        // The account id column is the only one built with the hyperlink template;
                        // both filters are plain text.
                        bExGridDataColumn = new ExGridDataColumn(aColumn, true, true, new ExGridDataFilterText(null), null, null, null, null, ExTemplateType.HyperLink);
                        cMSearchColumnType = new MSearchColumnType(aColumn, FilterEnum.Text);
                        break;
                    case "accountname":
                        bExGridDataColumn = new ExGridDataColumn(aColumn, true, true, new ExGridDataFilterText(null));
                        cMSearchColumnType = new MSearchColumnType(aColumn, FilterEnum.Text);
                        break;
                    case "accountgroupname":
                        bExGridDataColumn = new ExGridDataColumn(aColumn, false, true, new ExGridDataFilterText(null));
                        cMSearchColumnType = new MSearchColumnType(aColumn, FilterEnum.Text);
                        break;
                    case "auditstatus":
                        // The same AuditStates list feeds the grid filter and the advanced search,
                        // so both offer identical choices.
                        bExGridDataColumn = new ExGridDataColumn(aColumn, false, true, new ExGridDataFilterEnum(EnumFilterManager.AuditStates, null));
                        cMSearchColumnType = new MSearchColumnType(aColumn, FilterEnum.Enum, EnumFilterManager.AuditStates);
                        break;
                    case "financestatus":
                        bExGridDataColumn = new ExGridDataColumn(aColumn, false, true, new ExGridDataFilterEnum(EnumFilterManager.FinanceStates, null));
                        cMSearchColumnType = new MSearchColumnType(aColumn, FilterEnum.Enum, EnumFilterManager.FinanceStates);
                        break;
                    case "accountpoint":
                        // The digit filter's where clause comes from CreateDigitWhere with this
                        // column captured in the lambda; the advanced-search type uses the
                        // constructor's default filter.
                        bExGridDataColumn = new ExGridDataColumn(aColumn, true, true, new ExGridDataFilterDigit((column, condition) => CreateDigitWhere(aColumn, column, condition)));
                        cMSearchColumnType = new MSearchColumnType(aColumn);
                        break;
                    default:
                        // Columns without a named case get a digit filter and a title tagged by
                        // name suffix. The first matching suffix wins: a name ending in
                        // PointSuffix becomes "Title(PointName)", and names with none of the
                        // suffixes keep the bare title.
                        string _sColumnName = aColumn.Title;

                        if (aColumn.Name.EndsWith(CommonConstString.PointSuffix)) { _sColumnName = $@"{aColumn.Title}({CommonConstString.PointName})"; }
                        else if (aColumn.Name.EndsWith(CommonConstString.FormatSuffix)) { _sColumnName = $@"{aColumn.Title}({CommonConstString.FormatName})"; }
                        else if (aColumn.Name.EndsWith(CommonConstString.TagSuffix)) { _sColumnName = $@"{aColumn.Title}({CommonConstString.TagName})"; }

                        bExGridDataColumn = new ExGridDataColumn(aColumn, _sColumnName, false, true, new ExGridDataFilterDigit(null));
                        // default here is the FilterEnum default value, and the tagged title is
                        // reused as the advanced-search display name.
                        cMSearchColumnType = new MSearchColumnType(aColumn, default, null, _sColumnName);
                        break;
                }
            }
            catch (Exception ex)
            {
                bExGridDataColumn = null;
                cMSearchColumnType = null;

                AppConfig.LogHC.Error($@"创建列.{nameof(CreateDataGridColumn)}", ex);
            }
        }

        /// <summary>
        /// Builds the where clause for the account point digit filter, treating -1 as a special
        /// stored value. Less and LessEqual also require value &gt; -1, so -1 rows are excluded.
        /// Greater and GreaterEqual OR the -1 rows back in. aColumn is the captured column, while
        /// column is the one passed in by the grid.
        /// </summary>
        private static WhereBuilder CreateDigitWhere(SqlColumn aColumn, SqlColumn column, MSearchFilter condition)
        {
            WhereBuilder tWhereBuilder = new WhereBuilder();

            try
            {
                MSearchFilterItem tFilterItem = condition.FilterItem;

                // An empty filter returns null rather than an empty builder; because the return is
                // inside the try, the -1 handling below is not reached.
                if (tFilterItem == null || tFilterItem.ValueList == null || tFilterItem.ValueList.Count == 0)
                {
                    return null;
                }

                switch (tFilterItem.FilterSign)
                {
                    case EFilterSign.In:
                        {
                            // Each raw value is wrapped in Value, and the array comparison builds
                            // the set test, e.g. values 1,3 give column == [1,3].
                            List<Value> tValueList = new List<Value>();

                            foreach (object tValue in tFilterItem.ValueList)
                            {
                                tValueList.Add(new Value(tValue));
                            }

                            tWhereBuilder.And(aColumn.Column == tValueList.ToArray());
                            break;
                        }
                    case EFilterSign.NotIn:
                        {
                            List<Value> tValueList = new List<Value>();

                            foreach (object tValue in tFilterItem.ValueList)
                            {
                                tValueList.Add(new Value(tValue));
                            }

                            tWhereBuilder.And(aColumn.Column != tValueList.ToArray());
                            break;
                        }
                    case EFilterSign.Greater:
                        // Single-value signs read only ValueList[0]; any further values are
                        // ignored.
                        tWhereBuilder.And(aColumn.Column > new Value(tFilterItem.ValueList[0]));
                        break;
                    case EFilterSign.Equal:
                        tWhereBuilder.And(aColumn.Column == new Value(tFilterItem.ValueList[0]));
                        break;
                    case EFilterSign.Less:
                        tWhereBuilder.And(aColumn.Column < new Value(tFilterItem.ValueList[0]));
                        // Example: Less 5 yields column < 5 AND column > -1.
                        tWhereBuilder.And(aColumn.Column > -1);
                        break;
                    case EFilterSign.GreaterEqual:
                        tWhereBuilder.And(aColumn.Column >= new Value(tFilterItem.ValueList[0]));
                        break;
                    case EFilterSign.LessEqual:
                        tWhereBuilder.And(aColumn.Column <= new Value(tFilterItem.ValueList[0]));
                        tWhereBuilder.And(aColumn.Column > -1);
                        break;
                    case EFilterSign.Between:
                        {
                            // With two values, Between is inclusive: [10, 20] gives >= 10 AND <=
                            // 20. With one value it is only a lower bound: [10] gives >= 10.
                            Value tMinValue = new Value(tFilterItem.ValueList[0]);

                            if (tFilterItem.ValueList.Count > 1)
                            {
                                Value tMaxValue = new Value(tFilterItem.ValueList[1]);

                                tWhereBuilder.And(aColumn.Column >= tMinValue);
                                tWhereBuilder.And(aColumn.Column <= tMaxValue);
                            }
                            else
                            {
                                tWhereBuilder.And(aColumn.Column >= tMinValue);
                            }

                            break;
                        }
                    case EFilterSign.NotEqual:
                        // A sign that matches no case adds nothing, leaving the builder empty.
                        tWhereBuilder.And(aColumn.Column != new Value(tFilterItem.ValueList[0]));
                        break;
                }
            }
            catch (Exception)
            {
            }

            // Runs after the try, whose empty catch keeps any clauses added before an exception.
            // Example: Greater 5 becomes (column > 5) OR column == -1, so rows holding -1 still
            // appear.
            if (condition.FilterItem.FilterSign == EFilterSign.Greater || condition.FilterItem.FilterSign == EFilterSign.GreaterEqual)
            {
                tWhereBuilder.Or(column.Column == -1);
            }

            return tWhereBuilder;
        }

        /// <summary>
        /// Creates search types for every entry of BAccount.DisplayColumn, not only the configured
        /// grid columns. The grid columns built alongside are discarded, and null search types from
        /// failed columns are skipped.
        /// </summary>
        private void IniAdvSearchColumns()
        {
            try
            {
                // A new list is assigned before filling, so dialogs opened meanwhile see this new
                // list as it grows.
                _tMSearchColumnTypeList = new List<MSearchColumnType>();

                foreach (KeyValuePair<string, SqlColumn> keyValuePair in Prilarix.HuiChuan.Bll.BAccount.DisplayColumn)
                {
                    CreateDataGridColumn(keyValuePair.Value, out ExGridDataColumn _tExGridDataColumn, out MSearchColumnType _MSearchColumnType);

                    if (_MSearchColumnType != null)
                    {
                        _tMSearchColumnTypeList.Add(_MSearchColumnType);
                    }
                }
            }
            catch (Exception ex)
            {
                AppConfig.LogHC.Error($@"开启高级搜索线程.{nameof(DataGridIni)}", ex);
            }
        }

        /// <summary>
        /// Wires the toolbar, grid and template combo. Button_RefreshAcct and Menu_Refresh share
        /// one handler, which tells them apart by sender type for tracking.
        /// </summary>
        private void RegistEvents()
        {
            Button_RefreshAcct.Click += Button_Refresh_Click;
            Button_BudgetSet.Click += Button_BudgetSet_Click;
            ButtonItem_Export.Click += Button_Export_Click;
            ButtonItem_ExportDetails.Click += this.ComboBoxItem_ExportDetails_Click;
            Button_Copy.Click += Button_Copy_Click;
            // The copy handler stays attached, but the button starts hidden.
            Button_Copy.Visibility = Visibility.Collapsed;

            JwDataGrid_Account.GetSearchIndex = GetSearchIndex;
            // GetSearchIndex runs as the argument, so it sets the cache Sort before GetIndexs
            // reads rows.
            JwDataGrid_Account.LoadData = (dataCondition) => _mAccountDetailSearchCache.GetIndexs<AccountItem>(GetSearchIndex(dataCondition));
            JwDataGrid_Account.SearchWatermark = $@"按{AccountItem.AccountIDKeyString}搜";
            JwDataGrid_Account.SearchUnique = $@"{nameof(AccountControl)}307";
            JwDataGrid_Account.TrackingFilterEvent += JwDataGrid_TrackingFilterEvent;
            JwDataGrid_Account.TrackingSortChangedEvent += JwDataGrid_TrackingSortChangedEvent;
            JwDataGrid_Account.TrackingTextSearchEvent += JwDataGrid_TrackingTextSearchEvent;

            // UUID is the value key; the delete handler also matches templates by UUID.
            JwComboBoxSearch_AdvSearch.SelectedValuePath = "UUID";
            JwComboBoxSearch_AdvSearch.DisplayMemberPath = "TemplateName";
            JwComboBoxSearch_AdvSearch.ItemBorderMouseDown += JwComboBoxSearch_AdvSearch_ItemBorderMouseDown;
            JwComboBoxSearch_AdvSearch.ButtonAddClick += this.JwComboBoxSearch_AdvSearch_ButtonAddClick;
            JwComboBoxSearch_AdvSearch.ButtonDeleteClick += this.JwComboBoxSearch_AdvSearch_ButtonDeleteClick;
            JwComboBoxSearch_AdvSearch.ButtonEditClick += this.JwComboBoxSearch_AdvSearch_ButtonEditClick;

            // Loads templates asynchronously; it is called after the combo's handlers are
            // attached.
            IniAdvSearch();

            // The summary row is computed with the same search indexes as the rows, so totals
            // follow the current filter.
            JwDataGrid_Account.SummaryRowDelegate = CreateSummaryRow;
            Menu_CopyName.Click += Menu_CopyName_Click;
            Menu_Refresh.Click += Button_Refresh_Click;
            Menu_SelectAll.Click += this.Menu_SelectAll_Click;

            this.JwDataGrid_Account.ColumnHeaderChanged += JwDataGrid_Account_ColumnHeaderChanged;
        }

        /// <summary>
        /// Saves all current grid columns under the AccountId config key whenever headers change.
        /// </summary>
        private void JwDataGrid_Account_ColumnHeaderChanged()
        {
            try
            {
                ControlHelper.SaveColumnConfig(ColumnConfigEnum.AccountId, this.JwDataGrid_Account.Columns);
            }
            catch (Exception ex)
            {
                AppConfig.LogHC.Error($@"保存列.{nameof(JwDataGrid_Account_ColumnHeaderChanged)}", ex);
            }
        }

        private void Menu_SelectAll_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.Click, 1014000L, AppConfig.AppName, "全选");

                JwDataGrid_Account.SetSelectedAll();
            }
            catch (Exception ex)
            {
                AppConfig.LogHC.Error($@"全选.{nameof(Menu_SelectAll_Click)}", ex);
            }
        }

        /// <summary>
        /// Copies names of the selected accounts. Zero or more than 5000 selected rows stop with a
        /// message; otherwise the selected keys are converted to longs and handed to CopyManager
        /// along with the total count.
        /// </summary>
        private void Menu_CopyName_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                int allCount = JwDataGrid_Account.SelectedCount;

                if (allCount == 0)
                {
                    MessageBoxPlus.Show("请选择账户", "提示", false);

                    return;
                }
                else if (allCount > 5000)
                {
                    MessageBoxPlus.Show("最多支持5000条记录展示", "提示", false);

                    return;
                }

                TrackingManager.ClickAsync(ETrackCode.Click, 1014000L, AppConfig.AppName, "全选");

                // A key that cannot be converted becomes 0 through MyConvert's default.
                List<long> selectKeys = JwDataGrid_Account.GetSelectedKeysList().ConvertAll((value) => MyConvert.ToLong(value, 0));

                CopyManager.CopyAccount(JwDataGrid_Account.GetSelectedKeys, selectKeys, allCount, true);
            }
            catch (Exception ex)
            {
                AppConfig.LogHC.Error($@"复制账户名.{nameof(Menu_CopyName_Click)}", ex);
            }
        }

        /// <summary>
        /// Opens the copy popup for the first account in BuildSelectedIndexList, which follows
        /// SelectTreeItems order rather than grid selection order.
        /// </summary>
        private void Button_Copy_Click(object sender, RoutedEventArgs e)
        {
            TrackingManager.ClickAsync(ETrackCode.Click, 1001000L, "复制", AppConfig.AppName);

            try
            {
                List<SelectedIndex<long>> tSelectedIndexList = BuildSelectedIndexList();

                if (tSelectedIndexList == null || tSelectedIndexList.Count == 0)
                {
                    MessageBoxPlus.Show(CommonConstString.NotSelectTip, CommonConstString.Tip_Title, false);

                    return;
                }

                string sAccName = string.Empty;

                // The name comes from the app's account list, matched by id and platform; if no
                // match is found, the name stays empty.
                AccItem accItem = AppConfig.AccountList.Find((item) => item.Aid == tSelectedIndexList[0].accId && item.Plat == EPlatform.HuiChuan);

                if (accItem != null)
                {
                    sAccName = accItem.AName;
                }

                ModuleCopy userControlPopup = new ModuleCopy { Width = 960, MinHeight = 600, MaxHeight = 600 };

                userControlPopup.SetValue(new ModuleAccountCopyItem
                {
                    AccountId = tSelectedIndexList[0].accId,
                    AccountName = sAccName

                }); ;

                ShellWindow.PopupShowDialog("Account复制", userControlPopup, Window.GetWindow(this));
                // A second tracking event is sent once PopupShowDialog returns.
                TrackingManager.ClickAsync(ETrackCode.Click, 1001001L, "复制", AppConfig.AppName);
            }
            catch (Exception ex)
            {
                AppConfig.LogHC.Error($@"改价.{nameof(Button_Copy_Click)}", ex);
            }
        }

        public override void RefreshData()
        {
            JwDataGrid_Account.ToRefreshData();
        }

        /// <summary>
        /// Produces one SearchIndex per selected tree account, with its DB index derived from the
        /// account id and the grid's where clause attached. Example: two tree accounts give two
        /// indexes sharing the same filter; no tree selection gives an empty array. Errors are
        /// logged and return null.
        /// </summary>
        private SearchIndex[] GetSearchIndex(ExGridDataCondition dataCondition)
        {
            try
            {
                List<SearchIndex> tSearchIndexList = new List<SearchIndex>();

                foreach (MLeftTreeFilter mLeftTreeFilter in SelectTreeItems)
                {
                    SearchIndex tSearchIndex = new SearchIndex();

                    tSearchIndex.Index = DBKeyHelper.GetDBIndex(mLeftTreeFilter.accId);

                    // If the new index already carries a Where, the grid's clause is ANDed into
                    // it; otherwise the grid's builder is attached as is.
                    if (tSearchIndex.Where == null)
                    {
                        tSearchIndex.Where = dataCondition.Where;
                    }
                    else
                    {
                        tSearchIndex.Where.And(dataCondition.Where);
                    }

                    tSearchIndexList.Add(tSearchIndex);

                    DBKeyHelper.ReportStatis(Data.V3.HuiChuan.AccountReportConvertStatis, tSearchIndex.Index);
                }

                // Sort is stored on the shared cache rather than on each index, so callers must
                // run this before querying the cache.
                _mAccountDetailSearchCache.Sort = dataCondition.Sort;

                return tSearchIndexList.ToArray();
            }
            catch (Exception ex)
            {
                AppConfig.LogHC.Error($@"刷新账户报表.{nameof(GetSearchIndex)}", ex);
            }

            return null;
        }

        /// <summary>
        /// Reads the cache with an empty index array, returning null after logging if the read
        /// throws.
        /// </summary>
        private AccountItem[] LoadData(SearchCache cache)
        {
            try
            {
                return cache.GetIndexs<AccountItem>(Array.Empty<SearchIndex>());
            }
            catch (Exception ex)
            {
                AppConfig.LogHC.Error($@"直接加载数据.{nameof(LoadData)}", ex);
            }

            return null;
        }

        private Command LoadTable()
        {
            // Selects every display column; the left join on AccountId keeps accounts that have no
            // statistics row.
            Command tCommand = Data.V3.HuiChuan.Account.Select(Bll.BAccount.DisplayColumn.Values.ToArray());

            tCommand.LeftJoin(Data.V3.HuiChuan.Account, Data.V3.HuiChuan.AccountReportConvertStatis, new[] { new ColumnPair(Data.V3.HuiChuan.Account.AccountId, Data.V3.HuiChuan.AccountReportConvertStatis.AccountId) });

            return tCommand;
        }

        private IJwDataGridItem CreateSummaryRow(ExGridDataCondition dataCondition, List<IJwDataGridItem> dataGridItemList)
        {
            // Same join as LoadTable but selecting only the summary columns.
            Command tCommand = LoadTable_Summary();

            // Also resets the cache Sort as a side effect, just as a row load does.
            SearchIndex[] tSearchIndexs = GetSearchIndex(dataCondition);

            return _accountSummary.GetSummaryRow(JwDataGrid_Account, tCommand, tSearchIndexs, Bll.BAccount.DisplaySummaryColumn, Bll.BAccount.DisplayColumn);
        }

        private Command LoadTable_Summary()
        {
            Command tCommand = Data.V3.HuiChuan.Account.Select(Bll.BAccount.DisplaySummaryColumn.Values.ToArray());

            tCommand.LeftJoin(Data.V3.HuiChuan.Account, Data.V3.HuiChuan.AccountReportConvertStatis, new[] { new ColumnPair(Data.V3.HuiChuan.Account.AccountId, Data.V3.HuiChuan.AccountReportConvertStatis.AccountId) });

            return tCommand;
        }

        /// <summary>
        /// Intersects the grid selection with the tree selection. The result holds one entry per
        /// tree account whose id is selected on the same platform, each with a single key equal to
        /// that id. Example: selected (1,100),(1,200) and tree (1,100),(1,300),(2,200) give only
        /// (1,100). No selection or an error gives an empty list.
        /// </summary>
        private List<SelectedIndex<long>> BuildSelectedIndexList()
        {
            List<SelectedIndex<long>> tSelectedIndexList = new List<SelectedIndex<long>>();

            try
            {
                List<SearchKey> tAccountItemList = JwDataGrid_Account.GetSelectedKeys();

                if (tAccountItemList.Count <= 0) { return tSelectedIndexList; }

                Dictionary<int, List<long>> tDic_IdList = BuildSelectedPlatIdList(tAccountItemList);

                foreach (var mLeftTreeFilter in SelectTreeItems)
                {
                    int plat = mLeftTreeFilter.plat;
                    long accId = mLeftTreeFilter.accId;

                    if (tDic_IdList.ContainsKey(plat) && tDic_IdList[plat].Contains(accId))
                    {
                        tSelectedIndexList.Add(new SelectedIndex<long>(plat, accId, new List<long> { accId }));
                    }
                }

                return tSelectedIndexList;
            }
            catch (Exception ex)
            {
                AppConfig.LogHC.Error($@"构造已选账户SelectIndexs.{nameof(BuildSelectedIndexList)}", ex);
            }

            return tSelectedIndexList;
        }

        /// <summary>
        /// Groups selected key IDs by platform, skipping null keys and keys without a DBIndex;
        /// duplicate IDs are kept.
        /// </summary>
        private Dictionary<int, List<long>> BuildSelectedPlatIdList(List<SearchKey> tAccountItemList)
        {
            Dictionary<int, List<long>> tDic_IdList = new Dictionary<int, List<long>>();

            if (tAccountItemList == null || tAccountItemList.Count <= 0)
            {
                return tDic_IdList;
            }

            foreach (var tmpItem in tAccountItemList)
            {
                if (tmpItem != null && tmpItem.DBIndex != null)
                {
                    if (!tDic_IdList.ContainsKey(tmpItem.DBIndex.Plat))
                    {
                        tDic_IdList[tmpItem.DBIndex.Plat] = new List<long>();
                    }

                    tDic_IdList[tmpItem.DBIndex.Plat].Add(tmpItem.DBIndex.ID);
                }
            }

            return tDic_IdList;
        }

        /// <summary>
        /// Returns an item only when exactly one row is selected, and null if that key is not an
        /// AccountItem.
        /// </summary>
        private AccountItem BuildSelectedOneAccountItem()
        {
            List<SearchKey> tAccountItemList = JwDataGrid_Account.GetSelectedKeys();

            if (tAccountItemList == null || tAccountItemList.Count != 1) { return null; }

            return tAccountItemList[0] as AccountItem;
        }

        private void Button_Refresh_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // CheckUsable gates every toolbar action here before any work starts.
                if (!ControlHelper.CheckUsable())
                {
                    return;
                }

                List<long> accIdList = new List<long>();

                if (SelectTreeItems == null)
                {
                    return;
                }

                foreach (var mLeftTreeFilter in SelectTreeItems)
                {
                    accIdList.Add(mLeftTreeFilter.accId);
                }

                if (accIdList.Count == 0) { return; }

                // Only the context menu sends tracking; the toolbar button does not.
                if (sender is MenuItem) { TrackingManager.ClickAsync(ETrackCode.Click, 1014000L, AppConfig.AppName, "刷新账户"); }

                RefreshAccountInfo(accIdList);
            }
            catch (Exception ex)
            {
                AppConfig.LogHC.Error($@"刷新账户.{nameof(Button_Refresh_Click)}", ex);
            }
        }

        /// <summary>
        /// Disables the refresh button and shows a busy label. It then creates a progress group
        /// whose callbacks update the label and re-enable the button on completion, adds one child
        /// per account, and starts the group asynchronously.
        /// </summary>
        private void RefreshAccountInfo(List<long> accIdList)
        {
            try
            {
                Button_RefreshAcct.IsEnabled = false;

                Button_RefreshAcct.Content = "更新中";

                ProgressGroup accountGroupProgress = new ProgressGroup("账户进度组", Array.Empty<Prilarix.Common.IProgress>());

                accountGroupProgress.ProgressCallback += AccountProgress_ProgressCallback;
                accountGroupProgress.CompleteCallback += AccountProgress_Complete;

                CreateAccountInfoProgress(accIdList, accountGroupProgress);

                accountGroupProgress.RunAsync();
            }
            catch (Exception ex)
            {
                AppConfig.LogHC.Error($@"刷新账户.{nameof(RefreshAccountInfo)}", ex);
            }
        }

        /// <summary>
        /// Creates one child progress per account id and adds all of them to the group. The group's
        /// start function launches every child with RunAsync, so the accounts refresh concurrently
        /// rather than one after another.
        /// </summary>
        private void CreateAccountInfoProgress(List<long> accIdList, ProgressGroup accountGroupProgress)
        {
            List<Prilarix.Common.IProgress> tProgress = new List<Prilarix.Common.IProgress>();

            foreach (var key in accIdList)
            {
                Prilarix.Common.Progress accountInfoProgress = new Prilarix.Common.Progress("账户更新", null)
                {
                    StartRunFunction = AccountInfo_Run_Refresh
                };

                tProgress.Add(accountInfoProgress);

                // Declared inside the loop, so each task captures its own iteration's key.
                ProgressState AccountInfo_Run_Refresh(Prilarix.Common.Progress task, Prilarix.Common.IProgress parent)
                {
                    Account.Info(key);

                    _iEditCount++;

                    // Reports success whatever Account.Info returned; exceptions from it are not
                    // caught here.
                    return ProgressState.Successed;
                }
            }

            //添加到组
            accountGroupProgress.AddChild(tProgress.ToArray());

            //添加开始前的事件响应
            accountGroupProgress.SetStartRunFunction((parent) =>
            {
                foreach (Prilarix.Common.IProgress iProgress in tProgress)
                {
                    iProgress.RunAsync();
                }
            });
        }

        /// <summary>
        /// Blocks the thread running the callback for 1.5 s, then shows the done label and sends
        /// tracking. After another 0.5 s it restores the label, re-enables the button and reloads
        /// the grid. All UI changes go through InvokeHelper.Invoke.
        /// </summary>
        private void AccountProgress_Complete(ProgressNotice obj)
        {
            try
            {
                System.Threading.Thread.Sleep(1500);

                //修改UI界面
                InvokeHelper.Invoke(() =>
                {
                    Button_RefreshAcct.Content = "更新完成";
                });

                //上报更新完成
                TrackingManager.ClickAsync(ETrackCode.Event, 1016001L, "刷新完成", AppConfig.AppName);

                System.Threading.Thread.Sleep(500);

                //修改UI界面
                InvokeHelper.Invoke(() =>
                {
                    Button_RefreshAcct.Content = "更新账户";

                    Button_RefreshAcct.IsEnabled = true;

                    JwDataGrid_Account.FreshChontrol();
                });
            }
            catch (Exception ex)
            {
                AppConfig.LogHC.Error($@"账户加载后刷新.{nameof(AccountProgress_Complete)}", ex);
            }
        }

        private void AccountProgress_ProgressCallback(ProgressNotice progress)
        {
            try
            {
                InvokeHelper.Invoke(() =>
                {
                    // Example: ProgressValue 40 appends "40%" to the label.
                    Button_RefreshAcct.Content = $@"更新账户{progress.ProgressValue}%";
                });
            }
            catch (Exception ex)
            {
                AppConfig.LogHC.Error($@"账户加载进度.{nameof(AccountProgress_ProgressCallback)}", ex);
            }
        }

        /// <summary>
        /// Opens the budget popup for the selected rows. iOld stays -1 unless exactly one row is
        /// selected and its vbudget is above 0. Example: one row with 300 gives SetShow(1, Unified,
        /// 300); two rows give SetShow(2, NotModified, -1). The grid reloads only when the dialog
        /// returns true.
        /// </summary>
        private void Button_BudgetSet_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!ControlHelper.CheckUsable())
                {
                    return;
                }

                if (JwDataGrid_Account.SelectedCount <= 0) { return; }

                TrackingManager.ClickAsync(ETrackCode.Click, 1002000L, "预算调整", AppConfig.AppName);

                string sDescText = "";
                double iOld = -1;

                AccountItem accountItem = BuildSelectedOneAccountItem();

                if (accountItem != null && accountItem.vbudget > 0)
                {
                    iOld = accountItem.vbudget;
                }

                ModuleBid moduleBid = new ModuleBid
                {
                    DescText = "",
                    Width = 340,
                    Height = 80,
                    ItemsText = "统一"
                };

                moduleBid.ClickSubmit += this.ModulePriceEdit_ClickSubmit;

                moduleBid.SetShow(JwDataGrid_Account.SelectedCount, iOld > 0 ? EEditPriceType.Unified : EEditPriceType.NotModified, iOld);

                bool bResult = ShellWindow.PopupShowDialog(sDescText, moduleBid, Window.GetWindow(this));

                if (bResult)
                {
                    RefreshTable();
                }
            }
            catch (Exception ex)
            {
                AppConfig.LogHC.Error($@"批量预算.{nameof(Button_BudgetSet_Click)}", ex);
            }
        }

        /// <summary>
        /// Runs one progress task per entry of BuildSelectedIndexList, each setting Budget to the
        /// entered value. A failed edit is written to the task log with code and message, but the
        /// task still reports success. The helper's result is returned if it is null or not
        /// successful; otherwise the popup's own Result is returned.
        /// </summary>
        private IResult ModulePriceEdit_ClickSubmit(UserControlPopup.ButtonType buttonType, object obj)
        {
            TrackingManager.ClickAsync(ETrackCode.Click, 1002001L, "预算调整", AppConfig.AppName);

            ModuleBid tModulePriceEdit = (ModuleBid)obj;

            MEditPriceItem itemPrice = tModulePriceEdit.Result.Data;

            IResult iResult = Helpers.OperationHelper.RunSelectedTask<long>(BuildSelectedIndexList, (item) =>
             {
                 Prilarix.Common.Progress sp = new Prilarix.Common.Progress
                 {
                     StartRunFunction = (p, parent) =>
                     {
                         QuaveNor.Return<AccountInfo> tAccModifyResult = Account.Edit(item.accId, new AccountEdit { AccountId = item.accId, Budget = itemPrice.Value });

                         if (tAccModifyResult.Status != QuaveNor.EStatus.Success)
                         {
                             p.WriteLog(Prilarix.Common.Extensions.EnumExtensions.ToDesc(EPlatform.HuiChuan), item.accId.ToString(), item.accId.ToString(), tAccModifyResult.Code.ToString(), tAccModifyResult.Message);
                         }

                         return ProgressState.Successed;
                     }
                 };

                 return sp;
             }, "账户改预算");

            if (iResult == null || iResult.State != IResultState.Success)
            {
                return iResult;
            }

            return tModulePriceEdit.Result;
        }

        private void Button_Export_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!ControlHelper.CheckUsable())
                {
                    return;
                }

                // Export_Item formats each cell during export.
                ExportHelper.ExportByFlow(JwDataGrid_Account, "_账户_", Export_Item);
            }
            catch (Exception ex)
            {
                AppConfig.LogHC.Error("导出账户.Button_Export_Click", ex);
            }
        }

        /// <summary>
        /// Converts a raw cell to export text. The cell must be a string or null, and null becomes
        /// NA. mtime holds a day number turned into a date-time string. The status columns become
        /// enum descriptions, canshow gets a unit suffix, and other columns pass through unchanged.
        /// </summary>
        private object Export_Item(DataReaderItem item, SqlColumn sqlColumn)
        {
            string val = (string)item[sqlColumn];
            if (val == null) { return CommonConstString.NA; }

            switch (sqlColumn.Name?.ToLower())
            {
                case "mtime":

                    return Data.V3.Tools.GetDateTimeByDay(MyConvert.ToInt(val, 0)).ToString("yyyy-MM-dd HH:mm:ss");

                case "financestatus":

                    return ((EFinanceStatus)MyConvert.ToInt(val, 0)).ToDesc();

                case "auditstatus":

                    return ((EAuditStatus)MyConvert.ToInt(val, 0)).ToDesc();

                case "accountpoint":

                    double a = MyConvert.ToDouble(val, 0);

                    // -1 exports as NA; other values use up to eight decimals, e.g. 12.5 gives
                    // "12.5" and 0.5 gives ".5".
                    if (a == -1) { return CommonConstString.NA; }
                    else { return a.ToString("#.########"); }

                case "canshow":

                    return $@"{val}人";

                default:

                    break;
            }

            return val;
        }

        /// <summary>
        /// 实现点击菜单按钮导出当前账户下的明细
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void ComboBoxItem_ExportDetails_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Details are exported per account that is selected in both the grid and the tree.
                List<SelectedIndex<long>> tSelectedIndexList = BuildSelectedIndexList();

                if (tSelectedIndexList == null || tSelectedIndexList.Count == 0)
                {
                    MessageBoxPlus.Show(CommonConstString.NotSelectTip, CommonConstString.Tip_Title, false);

                    return;
                }

                int allCount = 0;

                foreach (SelectedIndex<long> selectedIndex in tSelectedIndexList)
                {
                    // Each entry holds a single key, so the total equals the number of entries.
                    allCount += selectedIndex.keys.Count();
                }

                ExportHelper.ExportDetails(tSelectedIndexList, Bll.BAccount.ColumnsReportDetails, allCount, "_账户明细_", 1, Export_Item);
            }
            catch (Exception ex)
            {
                AppConfig.LogHC.Error("导出账户.Button_Export_Click", ex);
            }
        }

        /// <summary>
        /// Rebuilds columns from the current saved settings, resets them on the grid with the same
        /// cache, then reloads the data.
        /// </summary>
        internal void RefreshColumns()
        {
            try
            {
                List<ExGridDataColumn> ExGridDataColumnList = IniDataGridColumns(out int iFixed);

                JwDataGrid_Account.ResetColumn<ExGridDataColumn>(_mAccountDetailSearchCache, ExGridDataColumnList, null, iFixed);

                JwDataGrid_Account.ToRefreshData();
            }
            catch (Exception ex)
            {
                AppConfig.LogHC.Error($@"重置列.{nameof(RefreshColumns)}", ex);
            }
        }

        private void RefreshTable()
        {
            try
            {
                JwDataGrid_Account.FreshChontrol();
            }
            catch (Exception ex)
            {
                AppConfig.LogHC.Error("删除高级搜索.RefreshTable", ex);
            }
        }

        private void JwDataGrid_TrackingTextSearchEvent(object sender)
        {
             TrackingManager.ClickAsync(ETrackCode.Event, 2001001L, "搜索", AppConfig.AppName);
        }

        private void JwDataGrid_TrackingSortChangedEvent(object sender)
        {
            string sColumnName = string.Empty;

            // If the sender is not a sort column, the tracked label carries an empty column name.
            if (sender is JwDataGridColumnSort jwDataGridColumnSort)
            {
                sColumnName = jwDataGridColumnSort.ColumnSortName;
            }

            TrackingManager.ClickAsync(ETrackCode.Event,
                                         2003001L,
                                         string.Concat("排序|", sColumnName, "|点击"),
                                         AppConfig.AppName);
        }

        private void JwDataGrid_TrackingFilterEvent(object sender)
        {
            // Only filters raised by an ExGridDataColumn are tracked.
            if (!(sender is ExGridDataColumn column))
            {
                return;
            }

            TrackingManager.ClickAsync(ETrackCode.Event, 2002001L,
                                         $@"筛选|{column.ColumnName}|点击", AppConfig.AppName);
        }

        //*********************高级搜索绑定数据**********************//

        private void JwComboBoxSearch_AdvSearch_ItemBorderMouseDown(object sender, RoutedEventArgs e)
        {
            // The clicked template travels in the Border's Tag; any other sender is ignored.
            MAdvSearchTemplateItem tMAdvSearchTemplateItem = null;

            if (sender is Border border)
            {
                tMAdvSearchTemplateItem = border.Tag as MAdvSearchTemplateItem;
            }

            if (tMAdvSearchTemplateItem == null)
            {
                return;
            }

            WhereBuilder whereBuilder = GetAdvSearchWhere(tMAdvSearchTemplateItem.Conditions);

            // A template that yields no clauses leaves the grid's current filter and data
            // untouched.
            if (whereBuilder.WhereCount <= 0)
            {
                return;
            }

            JwDataGrid_Account.SetFilterCustomWhere(_mAdvSearchKey, tMAdvSearchTemplateItem.TemplateName, whereBuilder);

            RefreshData();
        }

        /// <summary>
        /// ANDs together the clause from AdvSearchManager.FilterValue for each condition, skipping
        /// conditions that yield nothing. Null or empty input returns an empty builder. Example:
        /// three conditions where one yields nothing give a builder with two clauses.
        /// </summary>
        public WhereBuilder GetAdvSearchWhere(List<MAdvSearchColumnCondition> conditions)
        {
            WhereBuilder tmpWhereBuilder = new WhereBuilder();

            if (conditions == null || conditions.Count <= 0)
            {
                return tmpWhereBuilder;
            }

            foreach (MAdvSearchColumnCondition item in conditions)
            {
                WhereBuilder valueWhere = AdvSearchManager.FilterValue(item.Column, item.Filter);

                if (valueWhere.WhereCount > 0)
                {
                    tmpWhereBuilder.And(valueWhere);
                }
            }

            return tmpWhereBuilder;
        }

        /// <summary>
        /// Opens the advanced-search dialog for the template held in the button's Tag, using the
        /// static column list; OnAdvSearchDeleteClick is the callback the dialog receives.
        /// </summary>
        private void JwComboBoxSearch_AdvSearch_ButtonEditClick(object sender, RoutedEventArgs e)
        {
            try
            {
                MAdvSearchTemplateItem tMAdvSearchTemplateItem = null;

                if (sender is Button button)
                {
                    tMAdvSearchTemplateItem = button.Tag as MAdvSearchTemplateItem;

                    if (tMAdvSearchTemplateItem == null) { return; }
                }
                else
                {
                    return;
                }

                ModuleAdvSearch moduleAdvSearch = new ModuleAdvSearch();

                moduleAdvSearch.IniAdvSearch(_mAdvSearchKey, _tMSearchColumnTypeList, OnAdvSearchDeleteClick, tMAdvSearchTemplateItem);

                ShellWindow.PopupShowDialog("高级搜索", moduleAdvSearch, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                AppConfig.LogHC.Error($@"{_mAdvSearchKey}.编辑高级搜素", ex);
            }
        }

        private void JwComboBoxSearch_AdvSearch_ButtonDeleteClick(object sender, RoutedEventArgs e)
        {
            try
            {
                MAdvSearchTemplateItem tMAdvSearchTemplateItem = null;

                if (sender is Button button)
                {
                    tMAdvSearchTemplateItem = button.Tag as MAdvSearchTemplateItem;

                    if (tMAdvSearchTemplateItem == null) { return; }
                }
                else
                {
                    return;
                }

                if (JwMessageBox.Show("确定删除高级搜索[" + tMAdvSearchTemplateItem.TemplateName + "]吗?", CommonConstString.Tip_Title, JwMessageBoxButton.YesNo) == MessageBoxResult.Yes)
                {
                    // Templates are reloaded from storage and matched by UUID, so removal works
                    // even if the Tag holds a different instance.
                    MSearchTemplates templates = AdvSearchManager.GetSearchTemplates(_mAdvSearchKey, DataCache.UserId, Data.V3.HuiChuan.DataBase);

                    MAdvSearchTemplateItem toDeleteModel = null;

                    foreach (MAdvSearchTemplateItem item in templates)
                    {
                        if (tMAdvSearchTemplateItem.UUID == item.UUID)
                        {
                            toDeleteModel = item;

                            break;
                        }
                    }

                    if (toDeleteModel != null)
                    {
                        templates.Remove(toDeleteModel);
                    }

                    // Saved even when no UUID matched, in which case the list is written back
                    // unchanged.
                    AdvSearchManager.SaveTemplates(_mAdvSearchKey, DataCache.UserId, templates);

                    // Reloads the combo so the deleted template disappears.
                    IniAdvSearch();
                }
            }
            catch (Exception ex)
            {
                AppConfig.LogHC.Error($@"{_mAdvSearchKey}.删除高级搜素", ex);
            }
        }

        /// <summary>
        /// Same dialog as edit, but with no template passed, for creating a new one.
        /// </summary>
        private void JwComboBoxSearch_AdvSearch_ButtonAddClick(object sender, RoutedEventArgs e)
        {
            try
            {
                ModuleAdvSearch moduleAdvSearch = new ModuleAdvSearch();

                moduleAdvSearch.IniAdvSearch(_mAdvSearchKey, _tMSearchColumnTypeList, OnAdvSearchDeleteClick);

                ShellWindow.PopupShowDialog("高级搜索", moduleAdvSearch, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                AppConfig.LogHC.Error($@"{_mAdvSearchKey}.开始高级搜素", ex);
            }
        }

        /// <summary>
        /// Always reloads the template list. With a template, it applies its where clause even when
        /// that clause is empty, unlike the item click handler, and then reloads the grid.
        /// </summary>
        private void OnAdvSearchDeleteClick(MAdvSearchTemplateItem tMAdvSearchTemplateItem)
        {
            IniAdvSearch();

            if (tMAdvSearchTemplateItem == null)
            {
                return;
            }

            WhereBuilder whereBuilder = this.GetAdvSearchWhere(tMAdvSearchTemplateItem.Conditions);

            JwDataGrid_Account.SetFilterCustomWhere(_mAdvSearchKey, tMAdvSearchTemplateItem.TemplateName, whereBuilder);

            RefreshData();
        }

        private void IniAdvSearch() { ThreadPoolHelper.Work(IniAdvSearchOnThread, ""); }

        /// <summary>
        /// Fetches templates on the worker thread and assigns ItemsSource through BeginInvoke, so
        /// the combo is touched only on the UI thread.
        /// </summary>
        private void IniAdvSearchOnThread()
        {
            MSearchTemplates templates = AdvSearchManager.GetSearchTemplates(_mAdvSearchKey, DataCache.UserId, Data.V3.HuiChuan.DataBase);

            InvokeHelper.BeginInvoke(new Action(() =>
            {
                this.JwComboBoxSearch_AdvSearch.ItemsSource = templates;
            }));
        }
        //************************高级搜索 --end--***************************//
    }
}
