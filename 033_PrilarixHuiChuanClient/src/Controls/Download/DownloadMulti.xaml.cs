/*
 * A popup that lets the user pick Huichuan accounts, or groups inside them, and queues a download
 * for each. On load, a pool thread turns the passed ids into account rows and binds them to the
 * account grid. The group grid is filled through GetGridDatas only the first time its view is
 * chosen, and each group is marked by whether its id is already in that account's local store. On
 * confirm, ResultFilter calls GetValue, which builds one DownloadPara per account from the current
 * view and rejects the batch if a listed account is already downloading. It then starts one
 * progress entry per account and adds it to the shared pool. In the custom view, checkbox handlers
 * stop plans, keywords and ideas from being chosen without the levels they depend on.
 */
using Group = QuaveNor.Feed.Lanmenia.Group;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Client.Common;
using Prilarix.HuiChuan.Client.Controls;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using QuaveNor;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Feed.Lanmenia.Model;
using static QuaveNor.Ellanix.Account;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Threading;
// EPlatform is in Prilarix.Common and in QuaveNor: the screens name the Prilarix.Common one.
using EPlatform = Prilarix.Common.EPlatform;
// Logger is in QuaveNor and in Prilarix.Control: the screen writes to the client's log (LogManager).
using Logger = Prilarix.HuiChuan.Client.LogManager;

namespace Prilarix.HuiChuan.Client.Controls.Download
{
    /// <summary>
    /// DownloadMulti.xaml 的交互逻辑
    /// </summary>
    public partial class DownloadMulti : UserControlPopup, IResultFilter<string>
    {
        /// <summary>
        /// Set only by the list constructor; the parameterless constructor leaves this null.
        /// InitializeData splits each id into a platform and an account id, while GetGridDatas
        /// compares it directly with an account's Aid.
        /// </summary>
        List<long> mAccountIds;
        public DownloadMulti(List<long> _accountIds) : this()
        {
            mAccountIds = _accountIds;
        }
        /// <summary>
        /// Account rows, filled on a pool thread before being bound to DataGrid_Account. The
        /// account view and the custom view both read their selection from the ProSelected flag of
        /// these rows.
        /// </summary>
        ObservableCollection<DownloadViewModel> m_Downloads = new ObservableCollection<DownloadViewModel>();

        /// <summary>
        /// Holds the platform and text filters that FilterDownloadViewModel applies to the account
        /// grid.
        /// </summary>
        SearchModel mSearchModel = new SearchModel();
        /// <summary>
        /// 推广组维度数据是否已加载
        /// </summary>
        bool mBeforSelectAccount = false;
        public DownloadMulti()
        {
            InitializeComponent();
            // Account rows are built only once the control is loaded, and off the UI thread.
            this.Loaded += DownloadMulti_Loaded;
            JwGroupBox_Style.Selected += JwGroupBox_Style_Selected;
            TextBox_SearchAccountPlan.TextChanged += TextBox_SearchAccountPlan_TextChanged;
            checkBox_ClearOther.Checked += CheckBox_ClearOther_Checked;
            checkBox_ClearOther.Unchecked += CheckBox_ClearOther_Checked;
            DataGrid_Account.Sorting += DataGrid_Account_Sorting;
            // The Checked and Unchecked handlers are already attached at this point, so restoring
            // a saved true value raises Checked and writes the same flag back.
            this.checkBox_ClearOther.IsChecked = Data.V3.Ellanix.DataManager.Methods.GetDownDataClearFlagEvent();

            CompletedEvent += DownloadMulti_CompletedEvent;

            DataGrid_Group.SearchUnique = CommonConst.DownloadSearchUnique + 307.ToString();
            // GetGridDatas is handed to the group grid as its row source; loading is triggered
            // through ToRefreshData in JwGroupBox_Style_Selected.
            DataGrid_Group.LoadDataSource = GetGridDatas;
            Column_OnlineStatus.FilterEnumSource = CommonFilterHelper.PauseType;
            Column_SyncStatus.FilterEnumSource = CommonFilterHelper.PlanSyncType;
            JwCheckBox_All.Checked += JwCheckBox_All_Checked;
            JwCheckBox_All.Unchecked += JwCheckBox_All_Unchecked;
            // All three content boxes share one handler, because each of them needs plans and
            // groups.
            JwCheckBox_Keyword.Click += JwCheckBox_Keyword_Click;
            JwCheckBox_Idea.Click += JwCheckBox_Keyword_Click;
            JwCheckBox_ComponentIdea.Click += JwCheckBox_Keyword_Click;

            JwCheckBox_Plan.Click += JwCheckBox_Plan_Click;
        }

        /// <summary>
        /// A checked plan box implies groups, so it checks the group box and locks it. Unchecking
        /// plans only unlocks the group box and leaves it checked.
        /// </summary>
        private void JwCheckBox_Plan_Click(object sender, RoutedEventArgs e)
        {
            if (JwCheckBox_Plan.IsChecked == true)
            {
                JwCheckBox_Group.IsChecked = true;
                JwCheckBox_Group.IsEnabled = false;
            }
            else
            {
                JwCheckBox_Group.IsEnabled = true;
            }
        }

        /// <summary>
        /// Keywords, ideas and component ideas each need plans and groups, so if any of them is
        /// checked, both upper boxes are checked and locked. If none is checked and the plan box is
        /// checked, only the plan box is unlocked and the group box keeps its state, matching
        /// JwCheckBox_Plan_Click. Otherwise both boxes are unlocked.
        /// </summary>
        private void JwCheckBox_Keyword_Click(object sender, RoutedEventArgs e)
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
            else if (this.JwCheckBox_ComponentIdea.IsChecked == true)
            {
                JwCheckBox_Group.IsChecked = JwCheckBox_Plan.IsChecked = true;
                JwCheckBox_Plan.IsEnabled = JwCheckBox_Group.IsEnabled = false;
            }
            else if (JwCheckBox_Plan.IsChecked == true)
            {
                JwCheckBox_Plan.IsEnabled = true;
            }
            else
            {
                JwCheckBox_Plan.IsEnabled = JwCheckBox_Group.IsEnabled = true;
            }
        }

        /// <summary>
        /// Setting IsChecked in code raises Checked and Unchecked but not Click, so the locking
        /// handlers above do not run for these changes. The enabled state of each box is left as it
        /// was.
        /// </summary>
        private void JwCheckBox_All_Unchecked(object sender, RoutedEventArgs e)
        {
            try
            {
                this.JwCheckBox_Group.IsChecked = false;
                this.JwCheckBox_Plan.IsChecked = false;
                this.JwCheckBox_Keyword.IsChecked = false;
                this.JwCheckBox_Idea.IsChecked = false;
                this.JwCheckBox_ComponentIdea.IsChecked = false;
            }
            catch (Exception ex)
            {
                Logger.Error("DownloadMulti_CompletedEvent出错了", ex);
            }
        }

        private void JwCheckBox_All_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                this.JwCheckBox_Group.IsChecked = true;
                this.JwCheckBox_Plan.IsChecked = true;
                this.JwCheckBox_Keyword.IsChecked = true;
                this.JwCheckBox_Idea.IsChecked = true;
                this.JwCheckBox_ComponentIdea.IsChecked = true;
            }
            catch (Exception ex)
            {
                Logger.Error("DownloadMulti_CompletedEvent出错了", ex);
            }
        }

        /// <summary>
        /// After a successful confirm, records a tracking click and opens the history task list if
        /// a handler is registered. Result starts with State Fail, so nothing happens here unless
        /// it has been moved to Success.
        /// </summary>
        private void DownloadMulti_CompletedEvent(UserControlPopup.ButtonType arg1, UserControlPopup arg2)
        {
            if (Result.State == ResultState.Success)
            {
                TrackingManager.ClickAsync(Prilarix.HuiChuan.Common.ETrackCode.Download, 1001001L, "maiduo", "OpenDownloadList");
                QuaveNor.Ellanix.V4.HistoryTask.OpenHistoryTasks?.Invoke();
            }
        }

        /// <summary>
        /// Row source for the group grid. For each account id, it fetches the group list, looks up
        /// which groups already exist locally, and makes one preselected row per group. An account
        /// whose request fails or returns no groups adds no rows. Any exception ends the loop, but
        /// the rows gathered so far are still returned, so the accounts after the failing one are
        /// left out.
        /// </summary>
        private DownloadViewModelEx[] GetGridDatas()
        {
            List<DownloadViewModelEx> vRet = new List<DownloadViewModelEx>();
            try
            {
                for (int i = 0; i < mAccountIds.Count; i++)
                {
                    // The id is matched as is against Aid, limited to Huichuan accounts. No match
                    // leaves vAccItem null, and the next line then throws into the catch below.
                    QuaveNor.Ellanix.Account.AccItem vAccItem = AppConfig.AccountList.Find(a => a.Aid == mAccountIds[i] && a.Plat == EPlatform.Huichuan);
                    ReturnArray<GroupSimpleInfo> vResult = Group.SimpleList(vAccItem.Aid, new GroupList());
                    if (vResult.Status == EStatus.Success && vResult.Datas != null && vResult.Datas.Length > 0)
                    {
                        // GetSync returns a key for every group id passed in, so the indexer used
                        // below always finds one.
                        var vSyncStaus = GetSync(vAccItem.Aid, vResult.Datas.Select(a => a.GroupId));



                        foreach (var item in vResult.Datas)
                        {
                            // Pause true shows as paused; false or missing shows as online.
                            vRet.Add(new DownloadViewModelEx()
                            {
                                ID = item.GroupId,
                                GroupName = item.GroupName,
                                Platform = (int)EPlatform.Huichuan,
                                ProSelected = true,
                                AccId = vAccItem.Aid,
                                AccName = vAccItem.AName,
                                VOnlineStatus = item.Pause.HasValue && item.Pause.Value ? "已暂停" : "在线",
                                VSyncStatus = vSyncStaus[item.GroupId] ? "已同步到恢餐" : "本地暂无记录"
                            });
                        }
                    }
                }
                return vRet.ToArray();
            }
            catch (Exception ex)
            {
                Logger.Error("初始化Data方法出错了", ex);
                return vRet.ToArray();
            }
        }



        #region IResultFilter
        /// <summary>
        /// Starts as Fail. GetValue returns it through its Fail and Success calls, and
        /// CompletedEvent reads its State.
        /// </summary>
        public Result<string> Result
        {
            get; set;
        } = new Result<string>() { State = ResultState.Fail };
        /// <summary>
        /// Producing the result runs GetValue, so this is also what starts the downloads.
        /// </summary>
        public override IResult ResultFilter()
        {
            return GetValue();
        }
        /// <summary>
        /// 获取用户选择的账户
        /// </summary>
        /// <returns></returns>
        public Result<string> GetValue()
        {
            try
            {
                // A null list means GetSelectedGroupData hit an exception; it is reported the same
                // way as an empty selection.
                List<DownloadPara> vDownloadParas = GetSelectedGroupData();
                if (vDownloadParas == null || vDownloadParas.Count == 0)
                {
                    return Result.Fail("你尚未选择任何账户！");
                }

                // Before any account is queued, the entries returned by ToArray(0, 20) are
                // scanned. A group progress entry that is waiting or running for any of the
                // accounts stops the method with a failure.
                foreach (var item in vDownloadParas)
                {
                    foreach (var down in AppConfig.DownAccountPool.ToArray(0, 20))
                    {
                        if (down.Type == ProgressType.Group)
                        {
                            ProgressGroup pg = down as ProgressGroup;
                            if (pg.State == ProgressState.Wait || pg.State == ProgressState.Process)
                            {
                                // Tag holds the account id, set when each entry is queued below. A
                                // Tag that doesn't convert compares as 0.
                                if (item.AccID == MyConvert.ToLong(pg.Tag, 0))
                                {
                                    return Result.Fail("账户【" + item.AccName + "" + item.AccID + "】正在下载中，请稍候...");
                                }
                            }
                        }
                    }
                }

                // Each account gets its own progress entry, which is started and then added to the
                // shared pool. The busy check above finds it there on the next confirm.
                foreach (var item in vDownloadParas)
                {
                    List<ProgressGroup> pList = new List<ProgressGroup>();
                    ProgressGroup p = new ProgressGroup(item.AccName);
                    // The busy check reads this Tag back as the account id.
                    p.Tag = item.AccID;
                    p.Key = QuaveNor.SDKTools.GetProgressKey(EPlatform.Huichuan, EProgressKeyFlag.DownLoad, item.AccID);
                    p.Over = ProgressOver.Auto;
                    pList.Add(p);

                    Auth vAuth = Auth.GetAuth(EPlatform.Huichuan, item.AccID, DataOperation.DOWNLOAD);
                    // In the account view, ItemIds and FileController stay at null and 0. The
                    // group view fills ItemIds and the custom view fills FileController.
                    AccountDown vDown = new AccountDown() { Ids = item.ItemIds, FileController = item.FileController, DelLocalData = item.DelLocalData, IsEditor = true };
                    DownloadManager.DownloadAccount(vAuth, vDown, p);
                    AppConfig.DownAccountPool.Add(p);

                    TrackingManager.LogDataAsync(Common.ELogData.AccCountInfo, item.AccID, item.AccName);
                }

                // Reached only when every selected account has been handed to DownloadManager. An
                // exception partway through leaves the earlier accounts queued and still reports
                // failure.
                return this.Result.Success();
            }
            catch (Exception ex)
            {
                Logger.Error("下载选中的账户出错了！", ex);
                return this.Result.Fail("程序异常！");
            }
        }
        /// <summary>
        /// 设置账户控件值
        /// </summary>
        /// <param name="value"></param>
        public void SetValue(string value)
        {
        }
        #endregion



        /// <summary>
        /// Building the account rows is moved to a pool thread; InitializeData posts its UI work
        /// back itself.
        /// </summary>
        private void DownloadMulti_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                ThreadPool.QueueUserWorkItem(new WaitCallback(InitializeData));
            }
            catch (Exception ex)
            {
                Logger.Error("加载事件触发出错了", ex);
            }
        }
        /// <summary>
        /// Replaces any existing sort with a single sort on the clicked column and its direction,
        /// applied to the default view of the account list.
        /// </summary>
        private void DataGrid_Account_Sorting(object sender, DataGridSortingEventArgs e)
        {
            try
            {
                ListCollectionView vBingds = (ListCollectionView)CollectionViewSource.GetDefaultView(DataGrid_Account.ItemsSource);
                vBingds.SortDescriptions.Clear();
                //添加排序规则 
                vBingds.SortDescriptions.Add(new System.ComponentModel.SortDescription() { PropertyName = e.Column.SortMemberPath, Direction = e.Column.SortDirection.Value });
            }
            catch (Exception ex)
            {
                Logger.Error("列表排序出错了", ex);
            }
        }
        /// <summary>
        /// Switches views by key: ShowType_1 shows the group grid, ShowType_2 shows the account
        /// grid with its search box, and any other key shows the custom panel.
        /// </summary>
        private void JwGroupBox_Style_Selected(KeyValueItem obj)
        {
            try
            {
                int vSelect = this.JwGroupBox_Style.GetSelectedKey<int>();

                if (obj.EqualsKey("ShowType_1"))
                {
                    // The group grid is loaded only on the first switch to it; later switches show
                    // the rows it already holds.
                    if (!mBeforSelectAccount)
                    {
                        this.DataGrid_Group.ToRefreshData();
                        mBeforSelectAccount = true;
                    }
                    this.DataGrid_Account.Visibility = Visibility.Collapsed;
                    this.DataGrid_Group.Visibility = Visibility.Visible;
                    this.TextBox_SearchAccountPlan.Visibility = Visibility.Collapsed;
                    this.Custom_Download.Visibility = Visibility.Collapsed;
                }
                else if (obj.EqualsKey("ShowType_2"))
                {
                    this.DataGrid_Account.Visibility = Visibility.Visible;
                    this.DataGrid_Group.Visibility = Visibility.Collapsed;
                    this.TextBox_SearchAccountPlan.Visibility = Visibility.Visible;
                    this.Custom_Download.Visibility = Visibility.Collapsed;
                }
                else
                {
                    this.Custom_Download.Visibility = Visibility.Visible;

                    this.DataGrid_Account.Visibility = Visibility.Collapsed;
                    this.DataGrid_Group.Visibility = Visibility.Collapsed;
                    this.TextBox_SearchAccountPlan.Visibility = Visibility.Collapsed;
                }



            }
            catch (Exception ex)
            {
                Logger.Error("下载账户维度切换方式出错", ex);
            }
        }
        /// <summary>
        /// Handles both Checked and Unchecked and saves the box state as the clear flag; an
        /// indeterminate box is saved as false.
        /// </summary>
        private void CheckBox_ClearOther_Checked(object sender, RoutedEventArgs e)
        {
            if (checkBox_ClearOther.IsChecked.HasValue)
            {
                Data.V3.Ellanix.DataManager.Methods.SetDownDataClearFlagEvent(checkBox_ClearOther.IsChecked.Value);
            }
            else
            {
                Data.V3.Ellanix.DataManager.Methods.SetDownDataClearFlagEvent(false);
            }
        }


        #region 账户列表搜索事件
        /// <summary>
        /// Each text change stores the trimmed text and reapplies the filter to the account grid.
        /// </summary>
        private void TextBox_SearchAccountPlan_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                mSearchModel.SearchText = TextBox_SearchAccountPlan.Text.Trim();
                FilterDataBySearchModel();
            }
            catch (Exception ex)
            {
                Logger.Error("账户搜索内容发生改变", ex);
            }
        }
        #endregion
        /// <summary>
        /// Runs on a pool thread. Rows are added to m_Downloads before it is bound to the grid, so
        /// the adds need no UI thread. Binding, selecting all rows and hiding the loading label are
        /// then posted to the UI thread together.
        /// </summary>
        private void InitializeData(object state)
        {
            try
            {
                SetLoadingStatus(true);

                for (int i = 0; i < mAccountIds.Count; i++)
                {
                    long accId = 0;
                    int plat = 0;
                    // Ids that don't parse are skipped. If a parsed account is missing from
                    // AccountList, vAccItem is null and the exception stops the method before the
                    // grid is bound, so the loading label stays visible.
                    if (BAccount.PlatAccIdPrase(mAccountIds[i], out plat, out accId))//取出平台ID及账户ID
                    {
                        QuaveNor.Ellanix.Account.AccItem vAccItem = AppConfig.AccountList.Find(a => a.Aid == accId && ((int)a.Plat) == plat);

                        DownloadViewModel vDownload = new DownloadViewModel();
                        vDownload.ID = accId;
                        vDownload.Name = vAccItem.AName;
                        vDownload.Platform = plat;
                        // Every row gets the Huichuan label here, whatever platform the parsed id
                        // carried.
                        vDownload.VPlatform = "恢餐";
                        vDownload.ProSelected = false;
                        m_Downloads.Add(vDownload);
                    }
                }

                InvokeHelper.BeginInvoke(() =>
                {
                    DataGrid_Account.ItemsSource = m_Downloads;
                    DataGrid_Account.SetSelectedAll();
                    SetLoadingStatus(false);
                });
            }
            catch (Exception ex)
            {
                Logger.Error("初始化Data方法出错了", ex);
            }
        }

        /// <summary>
        /// Filter predicate for the account view. A row passes when the platform filter is EMPTY or
        /// matches, and when its name contains the search text. Contains is case-sensitive, so the
        /// text "Shop" hides a row named "shop a".
        /// </summary>
        private bool FilterDownloadViewModel(object p)
        {
            DownloadViewModel item = p as DownloadViewModel;
            if (!mSearchModel.PlatformType.Equals(EPlatform.EMPTY))
            {
                //判断平台是否相等
                if (item.Platform != (int)mSearchModel.PlatformType)
                {
                    return false;
                }
            }
            if (!string.IsNullOrEmpty(mSearchModel.SearchText))
            {
                if (!item.Name.Contains(mSearchModel.SearchText))
                {
                    return false;
                }
            }
            return true;
        }
        private void FilterDataBySearchModel()
        {
            try
            {
                // Setting Filter makes the view re-evaluate every row, so each call applies the
                // latest search text.
                ListCollectionView vLiscol = (ListCollectionView)CollectionViewSource.GetDefaultView(DataGrid_Account.ItemsSource);
                vLiscol.Filter = new Predicate<object>(FilterDownloadViewModel);
            }
            catch (Exception ex)
            {
                Logger.Error("根据账户筛选数据异常", ex);
            }
        }
        /// <summary>
        /// Maps each given group id to whether that id exists in the group table of the account's
        /// local database.
        /// </summary>
        private Dictionary<long, bool> GetSync(long accountId, IEnumerable<long> groupIds)
        {
            Dictionary<long, bool> vResult = new Dictionary<long, bool>();
            // Every id starts as false, so callers can index any of them. Add throws on a repeated
            // id, and because this runs outside the try, that exception reaches the caller.
            foreach (var item in groupIds)
            {
                vResult.Add(item, false);
            }
            try
            {


                // Reads every stored group id for the account, not only the ones asked about, and
                // ignores ids missing from the map. On a read error, all ids stay false. Example:
                // asking about 10 and 11 when 11 and 30 are stored gives 10 false and 11 true.
                var vSync = Prilarix.Data.V3.HuiChuan.Group.Select(Prilarix.Data.V3.HuiChuan.Group.GroupId).ExecuteDataReader(DBKeyHelper.GetDBIndex(accountId)).Read();
                if (vSync != null && vSync.Any())
                {
                    foreach (var item in vSync)
                    {
                        if (vResult.ContainsKey((long)item[Prilarix.Data.V3.HuiChuan.Group.GroupId]))
                        {
                            vResult[(long)item[Prilarix.Data.V3.HuiChuan.Group.GroupId]] = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error("查询已同步状态异常", ex);

            }
            return vResult;
        }

        /// <summary>
        /// Posts to the UI thread, so it can be called from the pool thread in InitializeData.
        /// While loading, the search panel is disabled and the loading label is shown.
        /// </summary>
        private void SetLoadingStatus(bool aValue)
        {
            try
            {
                InvokeHelper.BeginInvoke(() =>
                {
                    this.Panel_Search.IsEnabled = !aValue;
                    if (aValue)
                    {
                        Label_Loading.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        Label_Loading.Visibility = Visibility.Collapsed;
                    }

                });
            }
            catch (Exception ex)
            {
                Logger.Error("设置界面加载状态异常", ex);
            }

        }

        /// <summary>
        /// 获取选中的账户及下载参数
        /// </summary>
        /// <returns></returns>
        private List<DownloadPara> GetSelectedGroupData()
        {

            try
            {
                // Builds one DownloadPara per account from the view selected by index. Every entry
                // takes DelLocalData from the clear box and has FilterPlan set to true.
                List<DownloadPara> vResult = new List<DownloadPara>();
                DownloadPara vDownload;
                //账号维度选择
                if (JwGroupBox_Style.SelectedIndex == 0)
                {
                    if (m_Downloads != null && m_Downloads.Count <= 0)
                    {
                        return new List<DownloadPara>();
                    }

                    foreach (var item in m_Downloads)
                    {
                        if (item.ProSelected)
                        {
                            vDownload = new DownloadPara() { AccID = item.ID, AccName = item.Name, DelLocalData = checkBox_ClearOther.IsChecked ?? false, FilterPlan = true, ItemIds = null };
                            vResult.Add(vDownload);
                        }
                    }
                }
                else if (JwGroupBox_Style.SelectedIndex == 1)
                {
                    // Group view: rows are grouped by account, and each account with at least one
                    // ProSelected group gets one entry whose ItemIds are those group ids. Example:
                    // selected rows for account 1 (groups 10 and 11) and account 2 (group 20) give
                    // two entries, 1 with [10, 11] and 2 with [20].
                    var vSelectedItems = this.DataGrid_Group.GetSelectedDataFlow<DownloadViewModelEx>();
                    if (vSelectedItems != null && !vSelectedItems.Any())
                    {
                        return new List<DownloadPara>();
                    }
                    foreach (var item in vSelectedItems.Select(a => a.AccId).Distinct())
                    {
                        var vSelected = vSelectedItems.FindAll(p => p.AccId == item && p.ProSelected);
                        if (vSelected.Any())
                        {
                            //把这个账户查出来
                            var vAcc = vSelectedItems.Find(p => p.AccId == item);
                            vDownload = new DownloadPara() { AccID = item, AccName = vAcc.AccName, DelLocalData = checkBox_ClearOther.IsChecked ?? false, FilterPlan = true, ItemIds = vSelected.Select(a => a.ID).ToArray() };
                            vResult.Add(vDownload);
                        }
                    }


                }
                else
                {
                    if (m_Downloads != null && m_Downloads.Count <= 0)
                    {
                        return new List<DownloadPara>();
                    }
                    // Custom view: each unchecked box ORs its flag into the mask, so the mask
                    // lists the types left out. Example: with only groups and plans checked, the
                    // mask is DownKeyword | DownIdea | DownComponentIdea; with every box checked,
                    // it is 0.
                    uint vFileController = 0;
                    if (!JwCheckBox_Group.IsChecked.Value)
                    {
                        vFileController = vFileController | (uint)FileController.DownGroup;
                    }

                    if (!JwCheckBox_Plan.IsChecked.Value)
                    {
                        vFileController = vFileController | (uint)FileController.DownPlan;
                    }
                    if (!JwCheckBox_Keyword.IsChecked.Value)
                    {
                        vFileController = vFileController | (uint)FileController.DownKeyword;
                    }
                    if (!JwCheckBox_Idea.IsChecked.Value)
                    {
                        vFileController = vFileController | (uint)FileController.DownIdea;
                    }
                    if (!JwCheckBox_ComponentIdea.IsChecked.Value)
                    {
                        vFileController = vFileController | (uint)FileController.DownComponentIdea;
                    }

                    // The same mask goes to every selected account, and the rows come from the
                    // account list, as in the account view.
                    foreach (var item in m_Downloads)
                    {
                        if (item.ProSelected)
                        {
                            vDownload = new DownloadPara() { AccID = item.ID, AccName = item.Name, DelLocalData = checkBox_ClearOther.IsChecked ?? false, FilterPlan = true, ItemIds = null, FileController = vFileController };
                            vResult.Add(vDownload);
                        }
                    }
                }



                return vResult;
            }
            catch (Exception ex)
            {
                // Returning null here makes GetValue report the failure as an empty selection.
                Logger.Error(ex);
                return null;
            }


        }

    }
}
