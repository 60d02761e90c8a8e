/*
 * Runs a popup in which the user picks several ad accounts, or individual plans across them, and
 * queues one account download per picked account. The account-id constructor chains to the
 * parameterless one, which wires the handlers. On Loaded, a thread-pool worker builds one row per
 * id from AppConfig.AccountList and hands the rows to the account grid on the UI thread. The plan
 * grid pulls its rows from LoadDataSource the first time the plan view is shown. The style
 * selector decides which grid or the custom level panel is visible, and GetDownSources turns that
 * choice plus the option checkboxes into DownloadPara entries. ResultFilter returns GetValue,
 * which refuses if a picked account already has a waiting or ineffective progress group in
 * AppConfig.DownAccountPool, and otherwise starts a DownloadManager task per entry and adds its
 * progress group to that pool.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Editor.BaiduSEM.Client.Common;
using Prilarix.Editor.BaiduSEM.Model;
using QuaveNor;
using QuaveNor.SEM.Model;
using QuaveNor.Ellanix.V4;
using static QuaveNor.Ellanix.V4.Account;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Threading;
using SearchModel = Prilarix.Editor.SogouSEM.Model.SearchModel;
// EPlatform is in Prilarix.Common and in QuaveNor: the screens name the Prilarix.Common one.
using EPlatform = Prilarix.Common.EPlatform;
// The API sign-in the SEM clients build (AuthHelper.GetAuth, Auth.GetAuth): QuaveNor's.
using Auth = QuaveNor.Auth;
using EResultState = Prilarix.Editor.BaiduSEM.Client.Controls.ResultState;
using PlanSimpleInfo = QuaveNor.Model.PlanSimpleInfo;

namespace Prilarix.Editor.BaiduSEM.Client.Controls.Download
{
    /// <summary>
    /// DownloadMulti.xaml 的交互逻辑
    /// </summary>
    public partial class DownloadMulti : UserControlPopup, IResultFilter<string>
    {
        //传入的账户id集合
        private List<long> _accountIds;

        /// <summary>
        /// Rows of the account grid, one per passed account id. LoadPanel fills it on a worker
        /// thread before the grid is bound to it, and GetDownSources reads each row's ProSelected
        /// flag in the account-based modes.
        /// </summary>
        private ObservableCollection<DownloadViewModel> AccountViewModels = new ObservableCollection<DownloadViewModel>();

        private List<int> selectedLevelList;
        private List<int> sourceSelectedList;

        //过滤器Model对象
        private SearchModel filterModel = new SearchModel();

        //是否初始化完成
        private bool init = false;

        private int intype = 0;
        /// <summary>
        /// Single-entry field list reused for campaign and creative fields in every mode, and for
        /// account fields in the custom mode. GetDownSources passes this same array instance to
        /// every DownloadPara.
        /// </summary>
        private string[] ProductIdeas = { "campaign" };

        /// <summary>
        /// Field list passed as adgroupFields: always in the whole-account and plan modes, and in
        /// the custom mode only when the group-level box is checked.
        /// </summary>
        private string[] ProductAdgroups = { "campaign", "adgroup", "creative", "keyword", "idea", "" };

        /// <summary>
        /// Field list passed as keywordFields: always in the whole-account and plan modes, and in
        /// the custom mode only when the keyword-level box is checked.
        /// </summary>
        private string[] ProductKeywords = { "campaign", "adgroup", "keyword" };

        #region 构造对象
        /// <summary>
        /// Wires every handler. The account-id constructor runs this first, so _accountIds is still
        /// null here and is read only later, when Loaded fires or the plan grid loads.
        /// </summary>
        public DownloadMulti()
        {
            InitializeComponent();
            this.Loaded += DownloadMulti_Loaded;
            // Switching the style selector changes which grid or panel is visible.
            this.JwGroupBox_Style.Selected += TogglbrilaViaPanel;
            this.TextBox_SearchAccountPlan.TextChanged += TextBox_SearchAccountPlan_TextChanged;
            // Both Checked and Unchecked persist the flag, so the last state is what the
            // constructor reads back on the next opening.
            this.checkBox_ClearOther.Checked += Download_ClearLocalData;
            this.checkBox_ClearOther.Unchecked += Download_ClearLocalData;
            this.DataGrid_Account.Sorting += DataGrid_Account_Sorting;

            // The handlers above are already attached, so when the stored flag is true this
            // assignment raises Checked and writes the same value back.
            checkBox_ClearOther.IsChecked = AppConfig.Method.GetDownDataClearFlagEvent();

            CompletedEvent += UserControlPopupButtonClickEvent;
            JwCheckBox_All.Click += JwCheckBoxAllClick;
            // Keyword and creative levels share one handler because checking either one forces the
            // plan and group levels on.
            JwCheckBox_Keyword.Click += JwCheckBoxKeywordClick;
            JwCheckBox_Idea.Click += JwCheckBoxKeywordClick;
            JwCheckBox_Group.Click += JwCheckBoxGroupClick;
            checkBox_RecommendCenter.IsChecked = false;
            checkBox_Image.IsChecked = false;
            DataGrid_Plan.SearchUnique = "Prilarix.Editor.BaiduSEM.Client.Controls.Download.DownloadMulti_DataGrid_Plan_Account" + 154;
            // The plan grid calls LoadDataSource itself to get its rows; the first call comes from
            // ToRefreshData when the plan view is first shown.
            DataGrid_Plan.LoadDataSource = LoadDataSource;
            Column_OnlineStatus.FilterEnumSource = CommonFilterHelper.PauseType;
            Column_SyncStatus.FilterEnumSource = CommonFilterHelper.PlanSyncType;
            // Every child of StackPanel_Level must be a JwCheckBox, or the cast in this foreach
            // throws.
            foreach (JwCheckBox ckb in StackPanel_Level.Children)
            {
                ckb.Click += Option_changed;
            }
        }

        /// <summary>
        /// Sets the select-all box from the level boxes: none checked gives false, all checked
        /// gives true, and a mix gives null (the indeterminate state). For example, two of four
        /// checked leaves it indeterminate.
        /// </summary>
        private void Option_changed(object s, RoutedEventArgs e)
        {
            int num = 0;
            selectedLevelList = new List<int>();
            sourceSelectedList = new List<int>();
            foreach (JwCheckBox ckb in StackPanel_Level.Children)
            {
                // IsChecked is bool?, so only a true value counts; null and false both add zero.
                num += (ckb.IsChecked) == true ? 1 : 0;
            }
            if (num == 0)
            {
                JwCheckBox_All.IsChecked = false;
            }
            else if (num == StackPanel_Level.Children.Count)
            {
                JwCheckBox_All.IsChecked = true;
                selectedLevelList.Clear();
            }
            else
            {
                JwCheckBox_All.IsChecked = null;
            }
        }

        /// <summary>
        /// Checking the group level forces the plan level on and locks it. Unchecking only unlocks
        /// the plan box and leaves it checked.
        /// </summary>
        private void JwCheckBoxGroupClick(object sender, RoutedEventArgs e)
        {
            if (JwCheckBox_Group.IsChecked == true)
            {
                JwCheckBox_Plan.IsChecked = true;
                JwCheckBox_Plan.IsEnabled = false;
            }
            else
            {
                JwCheckBox_Plan.IsEnabled = true;
            }
        }

        /// <summary>
        /// If keyword or creative is checked, both group and plan are checked and locked. With both
        /// off, an unchecked group unlocks both parents, while a checked group only unlocks itself
        /// and leaves the plan box's lock as it was.
        /// </summary>
        private void JwCheckBoxKeywordClick(object sender, RoutedEventArgs e)
        {
            if (JwCheckBox_Keyword.IsChecked == true)
            {
                JwCheckBox_Group.IsChecked = JwCheckBox_Plan.IsChecked = true;
                JwCheckBox_Plan.IsEnabled = JwCheckBox_Group.IsEnabled = false;
            }
            else if (JwCheckBox_Idea.IsChecked == true)
            {
                JwCheckBox_Group.IsChecked = JwCheckBox_Plan.IsChecked = true;
                JwCheckBox_Plan.IsEnabled = JwCheckBox_Group.IsEnabled = false;
            }
            else if (JwCheckBox_Group.IsChecked != true)
            {
                JwCheckBox_Plan.IsEnabled = JwCheckBox_Group.IsEnabled = true;
            }
            else
            {
                JwCheckBox_Group.IsEnabled = true;
            }
        }

        /// <summary>
        /// Copies the select-all state to every level box, with a null All state counting as
        /// unchecked. Unchecking unlocks plan and group. Checking locks them only when a box's Tag
        /// is one of the two listed strings, so each child needs a non-null Tag, since Equals is
        /// called on it.
        /// </summary>
        private void JwCheckBoxAllClick(object sender, RoutedEventArgs e)
        {
            foreach (JwCheckBox obj in StackPanel_Level.Children)
            {
                obj.IsChecked = JwCheckBox_All.IsChecked == true;
                if (obj.IsChecked == false)
                {
                    JwCheckBox_Plan.IsEnabled = JwCheckBox_Group.IsEnabled = true;
                }
                else if (obj.Tag.Equals("jwDataGrid_ColAction") || obj.Tag.Equals("jwDataGrid_ColAll"))
                {
                    JwCheckBox_Plan.IsEnabled = JwCheckBox_Group.IsEnabled = false;
                }
            }
        }


        /// <summary>
        /// Takes the account ids to offer. The list is stored as given, without copying, and is
        /// read by LoadPanel, LoadDataSource and GetDownAccountSources.
        /// </summary>
        public DownloadMulti(List<long> _accountIds) : this()
        {
            this._accountIds = _accountIds;
        }
        #endregion

        #region 域类
        /// <summary>
        /// Shared result object: GetValue returns it through Fail or Success, and the button
        /// callback reads its State afterwards.
        /// </summary>
        public Result<string> Result { get; set; } = new Result<string>();
        /// <summary>
        /// Returns GetValue's result, so any call here both validates and, on success, starts the
        /// downloads.
        /// </summary>
        public override IResult ResultFilter()
        {
            return GetValue();
        }

        /// <summary>
        /// Builds the sources, rejects the whole request if any picked account is already queued,
        /// then starts one download per source. Because the check finishes before any download
        /// starts, a conflict on the third account means none of the accounts start.
        /// </summary>
        public Result<string> GetValue()
        {
            try
            {
                List<DownloadPara> result = GetDownSources();
                // The empty check applies only for selected indexes 0 and 1. With another index,
                // an empty list passes and Success is returned with nothing started, while a null
                // list throws in the loop below and ends in the catch's failure.
                if (JwGroupBox_Style.SelectedIndex == 0 || JwGroupBox_Style.SelectedIndex == 1)
                {
                    if (result == null || result.Count == 0)
                    {
                        return this.Result.Fail("请设置下载来源~！");
                    }
                }
                foreach (DownloadPara down in result)
                {
                    // Only the entries that ToArray(0, 20) returns are compared. A group counts as
                    // busy while Waiting or Ineffective, and its Tag holds the account id set when
                    // the group was created below.
                    foreach (IProgress progress in AppConfig.DownAccountPool.ToArray(0, 20))
                    {
                        if (progress.Type == ProgressType.Group)
                        {
                            ProgressGroup group = progress as ProgressGroup;
                            if (group.State == ProgressState.Waiting || group.State == ProgressState.Ineffective)
                            {
                                if (down.AccID == MyConvert.ToLong(group.Tag, 0))
                                {
                                    return this.Result.Fail("【" + down.AccName + "】(ID:" + down.AccID + ")正在执行下载任务,请稍后执行");
                                }
                            }
                        }
                    }
                }
                foreach (DownloadPara down in result)
                {
                    Auth auth = AuthHelper.GetAuth(down.AccID);
                    List<ProgressGroup> progressList = new List<ProgressGroup>();

                    // Each account gets its own progress group named after the account. Tag stores
                    // the id that the busy check above reads back, and Key is derived from the
                    // platform, the account-download flag and the id.
                    ProgressGroup progressGroup = new ProgressGroup(down.AccName);
                    progressGroup.Over = ProgressOver.Auto;
                    progressGroup.Tag = down.AccID;
                    progressGroup.Key = SDKTools.GetProgressKey(EPlatform.Baidu, EProgressKeyFlag.AccountDown, down.AccID);
                    progressList.Add(progressGroup);

                    //设置每个来源的下载参数
                    AccountDown param = new AccountDown()
                    {
                        Ids = down.ItemIds,
                        DelLocalData = down.DelLocalData,
                        IsEditor = true,
                        DownRecommendCenter = down.DownRecommendCenter,
                        DownImage = down.DownImage,
                        accountFields = down.accountFields,
                        campaignFields = down.campaignFields,
                        adgroupFields = down.adgroupFields,
                        keywordFields = down.keywordFields,
                        creativeFields = down.creativeFields,
                    };
                    // The task is started and then its group is added to the pool, so a later
                    // GetValue call sees this account as busy while the group stays Waiting or
                    // Ineffective.
                    DownloadManager.DownloadAccount(auth, param, progressGroup);
                    AppConfig.DownAccountPool.Add(progressGroup);
                }
                return this.Result.Success();
            }
            catch (Exception ex)
            {
                // Any exception is logged and reported as a generic failure. Downloads already
                // started earlier in the loop are not undone here.
                LogHelper.Log.Error("下载过程中出错！", ex);
                return this.Result.Fail("获取数据失败~！");
            }
        }

        /// <summary>
        /// Does nothing; the popup's data comes from the account ids passed to the constructor.
        /// </summary>
        public void SetValue(string value)
        {
        }

        #endregion

        #region 页面相关操作

        /// <summary>
        /// Shows the account grid with its search box, the plan grid, or the custom level panel,
        /// depending on the chosen key; any key other than the plan and account keys shows the
        /// custom panel. The plan grid is refreshed only on its first showing, tracked by init, so
        /// later switches keep the rows already loaded.
        /// </summary>
        private void TogglbrilaViaPanel(KeyValueItem _KVI)
        {
            try
            {
                int selectedKey = JwGroupBox_Style.GetSelectedKey<int>();
                if (_KVI.EqualsKey("Download_Plan"))
                {
                    if (!this.init)
                    {
                        this.DataGrid_Plan.ToRefreshData();
                        this.init = true;
                    }
                    DataGrid_Account.Visibility = Visibility.Collapsed;
                    DataGrid_Plan.Visibility = Visibility.Visible;
                    Custom_Download.Visibility = Visibility.Collapsed;
                    TextBox_SearchAccountPlan.Visibility = Visibility.Collapsed;
                }
                else if (_KVI.EqualsKey("Download_Account"))
                {
                    DataGrid_Account.Visibility = Visibility.Visible;
                    Custom_Download.Visibility = Visibility.Collapsed;
                    DataGrid_Plan.Visibility = Visibility.Collapsed;
                    TextBox_SearchAccountPlan.Visibility = Visibility.Visible;
                }
                else
                {
                    DataGrid_Plan.Visibility = Visibility.Collapsed;
                    DataGrid_Account.Visibility = Visibility.Collapsed;
                    Custom_Download.Visibility = Visibility.Visible;
                    TextBox_SearchAccountPlan.Visibility = Visibility.Collapsed;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("Download_Style_Selected", ex);
            }
        }

        //点击确认按钮回调
        private void UserControlPopupButtonClickEvent(UserControlPopup.ButtonType type, UserControlPopup uc)
        {
            // Cancel leaves without looking at Result.
            if (type == UserControlPopup.ButtonType.Cancel)
            {
                return;
            }
            // Checks the State of the Result object GetValue returned. OpenHistoryTasks is invoked
            // only if it has been set.
            if (Result.State == EResultState.Success)
            {
                //生成下载任务后，打开历史任务界面
                HistoryTask.OpenHistoryTasks?.Invoke();
            }

        }


        /// <summary>
        /// Builds the rows off the UI thread; LoadPanel marshals its grid updates back through
        /// InvokeHelper.
        /// </summary>
        private void DownloadMulti_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // Only the queueing is inside this try; errors inside LoadPanel are caught and
                // logged there.
                ThreadPool.QueueUserWorkItem(LoadPanel);
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("DownloadWin_Loaded", ex);
            }
        }
        //点击列名，开始排序
        private void DataGrid_Account_Sorting(object sender, DataGridSortingEventArgs e)
        {
            try
            {
                // The cast requires the default view to be a ListCollectionView, as it is for the
                // ObservableCollection bound in LoadPanel. Before rows are bound, the view is null
                // and the resulting exception is logged.
                ListCollectionView view = (ListCollectionView)CollectionViewSource.GetDefaultView(DataGrid_Account.ItemsSource);
                // Only one sort is kept: earlier descriptions are cleared first, and a column with
                // no direction leaves the view unsorted.
                view.SortDescriptions.Clear();
                if (e.Column.SortDirection == null)
                {
                    return;
                }
                view.SortDescriptions.Add(new SortDescription(e.Column.SortMemberPath, e.Column.SortDirection.Value));
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("DataGrid_SortingEventHandler", ex);
            }
        }
        //更改是否清除本地数据复选框保存最后状态
        private void Download_ClearLocalData(object sender, RoutedEventArgs e)
        {
            // An indeterminate (null) state is saved as false.
            if (checkBox_ClearOther.IsChecked.HasValue)
            {
                AppConfig.Method.SetDownDataClearFlagEvent(checkBox_ClearOther.IsChecked.Value);
            }
            else
            {
                AppConfig.Method.SetDownDataClearFlagEvent(false);
            }
        }


        private void TextBox_SearchAccountPlan_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                // The trimmed text is stored in the shared filter model and the filter is
                // re-applied. For example, "  abc " searches for "abc".
                filterModel.SearchText = this.TextBox_SearchAccountPlan.Text.Trim();
                ToFilterResult();
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("Download_TextBox_SearchAccountPlan_TextChanged", ex);
            }
        }
        #endregion

        #region 公共方法
        //加载页面
        private void LoadPanel(object s)
        {
            try
            {
                // Disables the search panel and shows the loading label while the rows are built.
                SwitchLoadingStatus(true);
                for (int i = 0; i < _accountIds.Count; i++)
                {
                    long _AccID = _accountIds[i];
                    // Each id must match an account of the fixed platform in
                    // AppConfig.AccountList. If none matches, _AccItem is null and the exception
                    // stops the loop; the catch only logs, so rows added so far remain and
                    // SwitchLoadingStatus(false) is not called.
                    AccItem _AccItem = AppConfig.AccountList.Find((AccItem a) =>
                        MyConvert.ToLong(a.Aid, 0L) == _AccID
                        && a.Plat == EPlatform.Baidu);
                    // ID and AccId end up equal, since the match requires Aid to parse to _AccID.
                    // ProSelected starts false, and the grid's SetSelectedAll runs after binding.
                    DownloadViewModel _Item = new DownloadViewModel()
                    {
                        ID = _AccID,
                        Name = _AccItem.AName,
                        Platform = (int)EPlatform.Baidu,
                        AccId = MyConvert.ToLong(_AccItem.Aid, 0L),
                        VPlatform = "百度",
                        ProSelected = false
                    };
                    // These adds on the worker thread happen before the collection becomes the
                    // grid's ItemsSource, so no bound view sees these changes.
                    AccountViewModels.Add(_Item);
                }
                // Binding, select-all and ending the loading state run on the UI thread, in that
                // order.
                InvokeHelper.BeginInvoke(() =>
                {
                    DataGrid_Account.ItemsSource = AccountViewModels;
                    DataGrid_Account.SetSelectedAll();
                    SwitchLoadingStatus(false);
                });
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("LoadPanel", ex);
            }
        }


        /// <summary>
        /// Row source for the plan grid: queries each account's plan list from the service, marks
        /// which plans already exist in the local database, and returns one preselected row per
        /// plan. Accounts whose query fails or returns no plans add nothing. An exception stops the
        /// loop and returns the rows gathered so far; for example, only the first account's plans
        /// if the second throws.
        /// </summary>
        private DownloadViewModelEx[] LoadDataSource()
        {
            List<DownloadViewModelEx> returnList = new List<DownloadViewModelEx>();
            try
            {
                for (int j = 0; j < _accountIds.Count; j++)
                {
                    AccItem _AccItem = AppConfig.AccountList.Find((AccItem a) =>
                        MyConvert.ToLong(a.Aid, 0L) == _accountIds[j]
                        && a.Plat == EPlatform.Baidu);
                    // Auth is built from the account item's platform and Aid, with a default
                    // PlanList request.
                    ReturnArray<PlanSimpleInfo> planInfos = SDK.SEM.Plan.SimpleList(Auth.GetAuth(_AccItem.Plat, _AccItem.Aid), new PlanList());
                    if (planInfos.Status == EStatus.Success && planInfos.Datas != null && planInfos.Datas.Length != 0)
                    {
                        // Every returned plan id becomes a key in planDBInfos, so the indexer
                        // below always finds it. If the service repeats an id, GetPlanInDB throws
                        // instead.
                        Dictionary<long, bool> planDBInfos = GetPlanInDB((int)_AccItem.Plat, MyConvert.ToLong(_AccItem.Aid, 0L), planInfos.Datas.Select((PlanSimpleInfo p) => p.PlanId));
                        foreach (PlanSimpleInfo plan in planInfos.Datas)
                        {
                            // A missing Pause value counts as not paused. The sync column shows
                            // whether the plan id is already in the local table.
                            DownloadViewModelEx item = new DownloadViewModelEx()
                            {
                                ID = plan.PlanId,
                                PlanName = plan.PlanName,
                                Platform = (int)_AccItem.Plat,
                                ProSelected = true,
                                AccId = MyConvert.ToLong(_AccItem.Aid, 0L),
                                AccName = _AccItem.AName,
                                VOnlineStatus = ((plan.Pause.HasValue && plan.Pause.Value) ? "是" : "否"),
                                VSyncStatus = (planDBInfos[plan.PlanId] ? "是" : "否")
                            };
                            returnList.Add(item);
                        }
                    }
                }
                return returnList.ToArray();
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("LoadPanel", ex);
                return returnList.ToArray();
            }
        }

        //切换页面是否加载状态
        private void SwitchLoadingStatus(bool aValue)
        {
            try
            {
                // Always marshalled through InvokeHelper, so both the UI thread and the LoadPanel
                // worker can call it. True disables Panel_Search and shows Label_Loading; false
                // reverses both.
                InvokeHelper.BeginInvoke(delegate
                {
                    this.Panel_Search.IsEnabled = !aValue;
                    if (aValue)
                    {
                        this.Label_Loading.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        this.Label_Loading.Visibility = Visibility.Collapsed;
                    }
                });
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("SwitchLoadingStatus", ex);
            }
        }

        //取搜索框筛选结果
        private void ToFilterResult()
        {
            try
            {
                // Assigning Filter makes the view re-run AccountFilter over all rows, so
                // reassigning the same method still refreshes the view after the search text
                // changes.
                ListCollectionView listCollectionView = (ListCollectionView)CollectionViewSource.GetDefaultView(DataGrid_Account.ItemsSource);
                listCollectionView.Filter = AccountFilter;
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("DownloadWin_TextBox_SearchAccountPlan_TextChanged", ex);
            }
        }

        /// <summary>
        /// Maps each requested plan id to whether it exists in the account's local plan table.
        /// Every id starts false, so the caller can index any of them. The query reads all PlanId
        /// values in the table chosen by DBKeyHelper.GetTableIndex and flips matches to true,
        /// ignoring stored ids that were not requested. Query errors are logged and leave ids
        /// false; a repeated id in _planIds throws from Add, outside the try.
        /// </summary>
        private Dictionary<long, bool> GetPlanInDB(int _AccType, long _AccId, IEnumerable<long> _planIds)
        {
            Dictionary<long, bool> statusPlan = new Dictionary<long, bool>();
            foreach (long id3 in _planIds)
            {
                statusPlan.Add(id3, false);
            }
            try
            {
                IEnumerable<DataReaderItem> readItems = Sem.Plan.Select(new SqlColumn[1] { Sem.Plan.PlanId }).ExecuteDataReader(DBKeyHelper.GetTableIndex(_AccType, _AccId)).Read();
                if (readItems != null && readItems.Any())
                {
                    foreach (DataReaderItem item in readItems)
                    {
                        // The cast expects the column value boxed as long; any other boxed type
                        // throws and is logged by the catch.
                        if (statusPlan.ContainsKey((long)item[Sem.Plan.PlanId]))
                        {
                            statusPlan[(long)item[Sem.Plan.PlanId]] = true;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                LogHelper.Log.Error("获取数据库计划Id异常", e);
            }
            return statusPlan;
        }

        //根据下载来源获取下载参数
        private List<DownloadPara> GetDownSources()
        {
            try
            {
                List<DownloadPara> sources = new List<DownloadPara>();
                // Key 0: every account row marked ProSelected becomes a whole-account download,
                // with ItemIds null and the campaign, adgroup, keyword and creative field lists
                // all set.
                if (JwGroupBox_Style.GetSelectedKey<int>() == 0)
                {
                    //判断所选数据源是全部还是部分账户
                    if (AccountViewModels != null && AccountViewModels.Count <= 0)
                    {
                        return new List<DownloadPara>();
                    }
                    else
                    {
                        foreach (DownloadViewModel item in AccountViewModels)
                        {
                            if (item.ProSelected)
                            {
                                // The same three option checkboxes feed every source, and an
                                // indeterminate box is read as false.
                                sources.Add(new DownloadPara
                                {
                                    AccID = item.ID,
                                    AccName = item.Name,
                                    DelLocalData = (checkBox_ClearOther.IsChecked ?? false),
                                    FilterPlan = true,
                                    ItemIds = null,
                                    campaignFields = ProductIdeas,
                                    adgroupFields = ProductAdgroups,
                                    keywordFields = ProductKeywords,
                                    creativeFields = ProductIdeas,
                                    DownRecommendCenter = (checkBox_RecommendCenter.IsChecked ?? false),
                                    DownImage = (checkBox_Image.IsChecked ?? false),
                                });
                            }
                        }

                    }
                }
                else if (JwGroupBox_Style.GetSelectedKey<int>() == 2)
                {
                    //判断所选数据源是全部还是部分账户
                    if (AccountViewModels != null && AccountViewModels.Count <= 0)
                    {
                        return new List<DownloadPara>();
                    }
                    else
                    {
                        foreach (DownloadViewModel item in AccountViewModels)
                        {
                            if (item.ProSelected)
                            {
                                // Key 2: account fields are always requested, and each lower level
                                // only when its checkbox is checked; otherwise its field list is
                                // null. For example, plan and group checked gives campaign and
                                // adgroup lists with keyword and creative null. A null IsChecked
                                // on a level box makes the bool cast throw, and the catch returns
                                // null.
                                sources.Add(new DownloadPara
                                {
                                    AccID = item.ID,
                                    AccName = item.Name,
                                    DelLocalData = (checkBox_ClearOther.IsChecked ?? false),
                                    FilterPlan = true,
                                    ItemIds = null,
                                    accountFields = ProductIdeas,
                                    campaignFields = ((bool)JwCheckBox_Plan.IsChecked ? ProductIdeas : null),
                                    adgroupFields = ((bool)JwCheckBox_Group.IsChecked ? ProductAdgroups : null),
                                    keywordFields = ((bool)JwCheckBox_Keyword.IsChecked ? ProductKeywords : null),
                                    creativeFields = ((bool)JwCheckBox_Idea.IsChecked ? ProductIdeas : null),
                                    DownRecommendCenter = (checkBox_RecommendCenter.IsChecked ?? false),
                                    DownImage = (checkBox_Image.IsChecked ?? false),
                                });
                            }
                        }
                    }
                }
                else
                {
                    // Plan mode: rows come from the plan grid's selected data and are then grouped
                    // per account.
                    IEnumerable<DownloadViewModelEx> datasource = DataGrid_Plan.GetSelectedDataFlow<DownloadViewModelEx>();
                    if (datasource != null && !datasource.Any())
                    {
                        return new List<DownloadPara>();
                    }
                    else
                    {
                        foreach (long acc in (from p in datasource
                                               select p.AccId).Distinct())
                        {
                            // For each distinct account, only rows still marked ProSelected give
                            // plan ids. For example, rows (account 1, plan 10), (account 1, plan
                            // 11) and an unselected (account 2, plan 20) yield one source for
                            // account 1 with ItemIds [10, 11], and account 2 is skipped.
                            IEnumerable<long> acclIds = datasource.FindAll((DownloadViewModelEx p) => p.AccId == acc && p.ProSelected).Select((DownloadViewModelEx p) => p.ID);
                            if (acclIds.Any())
                            {
                                // Name and platform are taken from the first row of that account;
                                // LoadDataSource gives all rows of one account the same values.
                                DownloadViewModelEx _accountItem = datasource.Find((DownloadViewModelEx p) => p.AccId == acc);
                                DownloadPara downSource = new DownloadPara
                                {
                                    AccID = acc,
                                    Platform = _accountItem.Platform,
                                    AccName = _accountItem.AccName,
                                    DelLocalData = (checkBox_ClearOther.IsChecked ?? false),
                                    FilterPlan = true,
                                    campaignFields = ProductIdeas,
                                    adgroupFields = ProductAdgroups,
                                    keywordFields= ProductKeywords,
                                    creativeFields= ProductIdeas,
                                    ItemIds = acclIds.ToArray(),                                    
                                    DownRecommendCenter = (checkBox_RecommendCenter.IsChecked ?? false),
                                    DownImage = (checkBox_Image.IsChecked ?? false),
                                };
                                sources.Add(downSource);
                            }
                        }
                    }
                }
                // An empty list means nothing was selected; null is returned only after an
                // exception.
                return sources;
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("GetDownSources", ex);
                return null;
            }
        }


        //获取勾选的账户下载的参数
        private List<DownloadPara> GetDownAccountSources()
        {
            try
            {
                // Builds plan-filtered sources from the plan grid's current view. Selected rows
                // are grouped under each passed account id by matching platform and account. It
                // returns null when the view is empty, no row is selected, or an exception occurs,
                // and it sets FilterPlan to false, unlike GetDownSources.
                ListCollectionView view = (ListCollectionView)CollectionViewSource.GetDefaultView(DataGrid_Plan.ItemsSource);
                if (view == null || view.Count == 0)
                {
                    return null;
                }
                List<DownloadViewModel> list = new List<DownloadViewModel>();
                foreach (object item in view)
                {
                    // Items must be DownloadViewModel; any other item makes "as" yield null, and
                    // the ProSelected read then throws into the catch.
                    DownloadViewModel _Item = item as DownloadViewModel;
                    if (_Item.ProSelected)
                    {
                        list.Add(_Item);
                    }
                }
                if (list.Count == 0)
                {
                    return null;
                }
                List<DownloadPara> returnList = new List<DownloadPara>();
                foreach (long accountId in _accountIds)
                {
                    DownloadPara result = new DownloadPara();
                    AccItem _AccItem = AppConfig.AccountList.Find((AccItem a) =>
                        MyConvert.ToLong(a.Aid, 0L) == accountId
                        && a.Plat == EPlatform.Baidu);
                    result.AccID = accountId;
                    result.AccName = _AccItem.AName;
                    result.ItemIds = (from p in list.FindAll((DownloadViewModel p) => p.Platform == (int)_AccItem.Plat && p.AccId == accountId)
                                      select p.ID).ToArray();
                    // Reading Value requires each option box to be checked or unchecked; a null
                    // state throws and the method returns null.
                    result.DelLocalData = checkBox_ClearOther.IsChecked.Value;
                    result.DownRecommendCenter = checkBox_RecommendCenter.IsChecked.Value;
                    result.DownImage = checkBox_Image.IsChecked.Value;
                    result.FilterPlan = false;
                    // ItemIds comes from ToArray and is not null, so only accounts with at least
                    // one selected plan are kept.
                    if (result.ItemIds == null || result.ItemIds.Length != 0)
                    {
                        returnList.Add(result);
                    }
                }
                return returnList;
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("GetDownSources", ex);
                return null;
            }
        }

        /// <summary>
        /// Applies the same test as AccountFilter but inside a try, returning false on error. A
        /// PlatformType of -1 skips the platform check, and an empty search text skips the name
        /// check.
        /// </summary>
        private bool IsAccountMatch(DownloadViewModel filter)
        {
            try
            {
                if ((int)filterModel.PlatformType != -1 && filter.Platform != (int)filterModel.PlatformType)
                {
                    return false;
                }
                if (!string.IsNullOrEmpty(filterModel.SearchText) && !filter.Name.Contains(filterModel.SearchText))
                {
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("DownloadWin_Filter_Account", ex);
                return false;
            }
        }

        /// <summary>
        /// Predicate for the account view. A row passes when the platform filter is -1 or equal to
        /// the row's Platform, and when its Name contains the search text or the text is empty.
        /// </summary>
        private bool AccountFilter(object item)
        {
            DownloadViewModel filter = item as DownloadViewModel;
            if ((int)filterModel.PlatformType != -1 && filter.Platform != (int)filterModel.PlatformType)
            {
                return false;
            }
            // string.Contains here is ordinal and case-sensitive, so "Shop" matches "MyShop" but
            // not "myshop".
            return !(!string.IsNullOrEmpty(filterModel.SearchText) && !filter.Name.Contains(filterModel.SearchText));

        }
        #endregion




    }
}
