/*
 * Lets the user choose which Sogou SEM accounts, plans or data levels to download, and turns that
 * choice into background download tasks. After the control loads, InitAccount runs on a
 * thread-pool thread and builds one row per account id passed to the constructor. It then hands
 * those rows to DataGrid_Account on the UI thread. The plan grid pulls its rows through
 * DataGrid_Plan_LoadDataSource the first time its option is chosen. The selected style key decides
 * whether GetDownLoadValue reads whole accounts, selected plans grouped by account, or accounts
 * plus the level checkboxes. GetValue, reached through ResultFilter, rejects the batch if a listed
 * account already has a paused or running task in AppConfig.DownAccountPool; otherwise it starts
 * one ProgressGroup per account and adds it to the pool.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Threading;
using System.Text.RegularExpressions;
using Prilarix.Common;
using Prilarix.Control;
using QuaveNor;
using QuaveNor.Ellanix.V4;
using Prilarix.Data.V3;
using Prilarix.Editor.SogouSEM.Client.Common;
using Prilarix.Editor.SogouSEM.Model;
using Prilarix.ExControl;
using Prilarix.Editor.SogouSEM.Client.Controls.Download;
using SearchModel = Prilarix.Editor.SogouSEM.Model.SearchModel;
// The plan download row: the editors share one, in 027 (ID, AccId, Platform, AccName, PlanName, the status texts).
using DownloadViewModelEx = Prilarix.Editor.BaiduSEM.Model.DownloadViewModelEx;
using Prilarix.Data.V3.SEM;
// EPlatform is in Prilarix.Common and in QuaveNor: the screens name the Prilarix.Common one.
using EPlatform = Prilarix.Common.EPlatform;
using Auth = QuaveNor.Auth;

namespace Prilarix.Editor.SogouSEM.Client.Controls.Download
{
    /// <summary>
    /// DownloadMulti.xaml 的交互逻辑
    /// </summary>
    public partial class DownloadMulti : UserControlPopup, IResultFilter<string>
    {
        #region Field
        /// <summary>
        /// Account ids to offer. Only the second constructor sets this field, and both InitAccount
        /// and DataGrid_Plan_LoadDataSource iterate over it.
        /// </summary>
        private List<long> mAccountIds;

        /// <summary>
        /// Account rows. InitAccount fills this collection on a thread-pool thread before it
        /// becomes DataGrid_Account's ItemsSource on the UI thread. GetDownLoadValue reads each
        /// row's ProSelected flag in style cases 0 and 2.
        /// </summary>
        private ObservableCollection<DownloadViewModel> mData;

        /// <summary>
        /// Holds the platform and search text that DG_Filter_Set and Filter test each account row
        /// against.
        /// </summary>
        private SearchModel mSearchModel = new SearchModel();

        /// <summary>
        /// Becomes true after the plan grid's first refresh, so later switches back to that option
        /// keep the plans already loaded instead of querying every account again.
        /// </summary>
        private bool mLoadPlanOver = false;
        #endregion

        #region Property

        public Result<string> Result { get; set; } = new Result<string>();
        #endregion

        #region Constructors
        /// <summary>
        /// Wires every control event before restoring saved state, so the restored values pass
        /// through the same handlers a user click would.
        /// </summary>
        public DownloadMulti()
        {
            mData = new ObservableCollection<DownloadViewModel>();
            InitializeComponent();

            // Account loading waits for Loaded. The second constructor assigns mAccountIds only
            // after this constructor returns, and Loaded fires later than that.
            this.Loaded += DownloadMulti_Loaded;
            TextBox_SearchAccountPlan.TextChanged += TextBox_SearchAccountPlan_TextChanged;
            checkBox_ClearOther.Checked += CheckBox_ClearOther_Checked;
            checkBox_ClearOther.Unchecked += CheckBox_ClearOther_Checked;
            DataGrid_Account.Sorting += DataGrid_Account_Sorting;

            // Checked is already subscribed, so a stored value of true fires
            // CheckBox_ClearOther_Checked, which writes the same value back to AppConfig.Method.
            checkBox_ClearOther.IsChecked = AppConfig.Method.GetDownDataClearFlagEvent();
            CompletedEvent += DownloadMulti_CompletedEvent;
            JwGroupBox_Style.Selected += JwGroupBox_Style_Selected;
            JwCheckBox_All.Click += OnAll_Click;
            JwCheckBox_Keyword.Click += OnKeyword_Click;
            // Keyword and Idea share one handler, because either level forces the Plan and Group
            // levels on.
            JwCheckBox_Idea.Click += OnKeyword_Click;
            JwCheckBox_Group.Click += OnGroup_Click;
            JwCheckBox_Plan.Click += OnPlan_Click;
            checkBox_RecommendCenter.IsChecked = false;
            checkBox_Image.IsChecked = false;

            DataGrid_Plan.SearchUnique = Result.ToString() + 156;
            // The plan grid pulls its rows from DataGrid_Plan_LoadDataSource. This control asks it
            // to refresh only once, in JwGroupBox_Style_Selected.
            DataGrid_Plan.LoadDataSource = DataGrid_Plan_LoadDataSource;
            Column_OnlineStatus.FilterEnumSource = CommonFilterHelper.PauseType;
            Column_SyncStatus.FilterEnumSource = CommonFilterHelper.PlanSyncType;
        }

        /// <summary>
        /// Chains to the parameterless constructor so the controls and handlers exist before the
        /// account ids are stored.
        /// </summary>
        public DownloadMulti(List<long> _accountIds):this()
        {
            mAccountIds = _accountIds;
        }
        #endregion

        #region Function
        #region Public
        /// <summary>
        /// The popup's result comes from GetValue, so closing with a result both validates the
        /// selection and queues the downloads.
        /// </summary>
        public override IResult ResultFilter()
        {
            return GetValue();
        }
        #region Result

        public Result<string> GetValue()
        {
            try
            {
                // A null list means GetDownLoadValue threw. An empty list means nothing was
                // selected or the style key was not 0, 1 or 2. Both cases end in the
                // select-account failure below.
                List<DownloadPara> _arrs = GetDownLoadValue();

                if (_arrs == null || _arrs.Count == 0)
                {
                    return Result.Fail("请选择要下载的账户。");
                }

                foreach (var item in _arrs)
                {

                    #region 管理线程池
                    // Only the entries returned by ToArray(0, 20) are checked. Each one that is a
                    // ProgressGroup has its Tag converted with MyConvert.ToLong, defaulting to 0,
                    // and compared with the account id.
                    var downing = AppConfig.DownAccountPool.ToArray(0, 20);
                    foreach (var primaryitem in downing)
                    {
                        if (primaryitem.Type == ProgressType.ProgressGroup)
                        {
                            var progressitem = primaryitem as ProgressGroup;
                            if (progressitem.State == ProgressState.Pause || progressitem.State == ProgressState.Running)
                            {
                                // An account that already has a paused or running ProgressGroup is
                                // refused. Every item is checked before anything is queued, so a
                                // refused batch queues none of its accounts.
                                if (item.AccID == MyConvert.ToLong(progressitem.Tag, 0))
                                {
                                    return Result.Fail($"账户'{item.AccName}({item.AccID})'已存在下载任务,不能重复下载任务。");
                                }
                            }
                        }
                    }
                    #endregion
                }

                // Runs only after the whole batch passed the duplicate check above, so a single
                // conflict stops every account in the batch.
                foreach (var item in _arrs)
                {
                    // Each account gets its own progress group, named after the account. Its Tag
                    // carries the DownloadPara that produced it.
                    ProgressGroup _pro03 = new ProgressGroup(item.AccName);
                    _pro03.Over = ProgressOver.Overly;
                    _pro03.Tag = item;
                    // The key combines the platform, the account flag and the account id, so it
                    // identifies this account's download among other progress entries.
                    _pro03.Key = SDKTools.GetProgressKey(EPlatform.SogouSEM, EProgressKeyFlag.Account, item.AccID);
                    AccountDown optionObj = new AccountDown()
                    {
                        Ids = item.ItemIds,
                        DelLocalData = item.DelLocalData,
                        IsEditor = true,
                        DownPlan = item.DownloadPlan,
                        DownGroup = item.DownloadGroup,
                        DownKeyword = item.DownloadKeyword,
                        DownIdea = item.DownloadIdea
                    };
                    // Authentication is fetched per account id. The options copy the ids and the
                    // four level flags from the DownloadPara, with IsEditor set.
                    DownloadManager.DownloadAccount(AuthHelper.GetAuth(item.AccID), optionObj, _pro03);
                    // The group joins the pool after its download has been started, which is what
                    // lets later calls to GetValue see this account as busy.
                    AppConfig.DownAccountPool.Add(_pro03);
                }
                return Result.Success();

            }
            catch (Exception ex)
            {
                // Accounts queued before an exception stay in the pool, so a failure partway
                // through can leave part of the batch running.
                AppConfig.Logger.Error("", ex);
                return Result.Fail("意外错误,请从新尝试。");
            }
        }

        /// <summary>
        /// Does nothing; this popup takes no input value.
        /// </summary>
        public void SetValue(string value)
        {
        }
        #endregion
        #endregion

        #region Event
        /// <summary>
        /// Cancel does nothing. For any other button, the shared history-task view opens only when
        /// the Result property's state is Successed and a handler is assigned to
        /// HistoryTask.OpenHistoryTasks.
        /// </summary>
        private void DownloadMulti_CompletedEvent(ButtonType type, UserControlPopup popup)
        {
            if (type == ButtonType.Cancel) return;
            if (Result.State == ResultState.Successed)
            {
                var t = HistoryTask.OpenHistoryTasks;
                if(t!=null)
                    t.Invoke();
            }
        }
        private void DownloadMulti_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // Account rows are built off the UI thread. InitAccount posts the grid update back
                // to the dispatcher itself.
                System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback(InitAccount));
            }
            catch (Exception ex)
            {
                AppConfig.Logger.Error("", ex);
            }
        }
        /// <summary>
        /// Clears the existing sort descriptions before adding one, so the view is sorted by one
        /// column at a time: the clicked column's SortMemberPath in its current SortDirection.
        /// </summary>
        private void DataGrid_Account_Sorting(object sender, DataGridSortingEventArgs e)
        {
            try
            {
                ListCollectionView dataView = (ListCollectionView)CollectionViewSource.GetDefaultView(DataGrid_Account.ItemsSource);
                dataView.SortDescriptions.Clear();
                dataView.SortDescriptions.Add(new SortDescription() { Direction = e.Column.SortDirection.Value, PropertyName = e.Column.SortMemberPath });
            }
            catch (Exception ex)
            {
                AppConfig.Logger.Error("", ex);
            }
        }

        /// <summary>
        /// Saves the clear-local-data choice as the default for the next popup. An indeterminate
        /// (null) state is stored as false.
        /// </summary>
        private void CheckBox_ClearOther_Checked(object sender, RoutedEventArgs e)
        {
            if(checkBox_ClearOther.IsChecked != null)
                AppConfig.Method.SetDownDataClearFlagEvent(checkBox_ClearOther.IsChecked.Value);
            else
                AppConfig.Method.SetDownDataClearFlagEvent(false);
        }

        /// <summary>
        /// Restricts the account view to Sogou SEM rows and reapplies the filter with the current
        /// search text.
        /// </summary>
        private void RtbSb_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                mSearchModel.PlatformType = EPlatform.SogouSEM;
                DG_Filter_Set();
            }
            catch (Exception ex)
            {
                AppConfig.Logger.Error("", ex);
            }
        }

        /// <summary>
        /// Leading and trailing spaces are trimmed, so a search made only of spaces counts as empty
        /// and shows every row.
        /// </summary>
        private void TextBox_SearchAccountPlan_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                mSearchModel.SearchText = TextBox_SearchAccountPlan.Text.Trim();
                DG_Filter_Set();
            }
            catch (Exception ex)
            {
                AppConfig.Logger.Error("", ex);
            }
        }

        /// <summary>
        /// "Account" shows the plan grid and hides the account search box, since that box filters
        /// only DataGrid_Account. "Custom" shows the account grid with the search box. Any other
        /// key shows the level checkboxes.
        /// </summary>
        private void JwGroupBox_Style_Selected(KeyValueItem obj) 
        {
            try
            {

                var _flag = JwGroupBox_Style.GetSelectedKey<int>();
                if (obj.EqualsKey("Account"))
                {
                    // The first visit loads plans for every account over the network; later visits
                    // reuse the grid's rows and selections.
                    if (!mLoadPlanOver)
                    {
                        DataGrid_Plan.ToRefreshData();
                        mLoadPlanOver = true;
                    }
                    DataGrid_Account.Visibility = Visibility.Hidden;
                    DataGrid_Plan.Visibility = Visibility.Visible;
                    Custom_Download.Visibility = Visibility.Hidden;
                    TextBox_SearchAccountPlan.Visibility = Visibility.Hidden;
                }
                else if (obj.EqualsKey("Custom"))
                {
                    DataGrid_Account.Visibility = Visibility.Visible;
                    Custom_Download.Visibility = Visibility.Hidden;
                    DataGrid_Plan.Visibility = Visibility.Hidden;
                    TextBox_SearchAccountPlan.Visibility = Visibility.Visible;
                }
                else
                {
                    DataGrid_Plan.Visibility = Visibility.Hidden;
                    DataGrid_Account.Visibility = Visibility.Hidden;
                    Custom_Download.Visibility = Visibility.Visible;
                    TextBox_SearchAccountPlan.Visibility = Visibility.Hidden;
                }
            }
            catch (Exception ex)
            {
                AppConfig.Logger.Error("", ex);
            }
        }

        /// <summary>
        /// Keyword and Idea both need their plan and group, so checking either one locks Plan and
        /// Group on. Example: with Keyword checked, Plan and Group are checked and disabled. If
        /// Keyword is then unchecked while Idea is off and Group is still checked, only Group is
        /// re-enabled, and Plan stays locked because Group still needs it.
        /// </summary>
        private void OnKeyword_Click(object sender, RoutedEventArgs e)
        {
            if (JwCheckBox_Keyword.IsChecked == true)
            {
                JwCheckBox_Plan.IsEnabled = JwCheckBox_Group.IsEnabled = false;
                JwCheckBox_Plan.IsChecked = JwCheckBox_Group.IsChecked = true;
            }
            else if (JwCheckBox_Idea.IsChecked == true)
            {
                JwCheckBox_Plan.IsEnabled = JwCheckBox_Group.IsEnabled = false;
                JwCheckBox_Plan.IsChecked = JwCheckBox_Group.IsChecked = true;
            }
            else if (JwCheckBox_Group.IsChecked == true)
            {
                JwCheckBox_Group.IsEnabled = true;
            }
            else
            {
                JwCheckBox_Plan.IsEnabled = true;
                JwCheckBox_Group.IsEnabled = true;
            }
            // Updates the All box to match the levels after any change.
            CheckBoxAllChecked();
        }
        /// <summary>
        /// A group needs its plan, so checking Group checks and locks Plan. Unchecking Group frees
        /// Plan, but keeps it checked.
        /// </summary>
        private void OnGroup_Click(object sender, RoutedEventArgs e)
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
            CheckBoxAllChecked();
        }
        private void OnPlan_Click(object sender, RoutedEventArgs e)
        {
            CheckBoxAllChecked();
        }

        /// <summary>
        /// Every child of StackPanel_Level is cast to JwCheckBox and read by Tag, so the panel must
        /// hold only JwCheckBox items, and their Tag must be set whenever All is checked. An
        /// indeterminate All counts as unchecked.
        /// </summary>
        private void OnAll_Click(object sender, RoutedEventArgs e)
        {
            foreach (var item in this.StackPanel_Level.Children)
            {
                JwCheckBox cb = (JwCheckBox)item;

                cb.IsChecked = JwCheckBox_All.IsChecked == true;

                if (cb.IsChecked == false)
                {
                    JwCheckBox_Plan.IsEnabled = JwCheckBox_Group.IsEnabled = true;
                    continue;
                }

                // When All checks everything, Plan and Group are locked the same way
                // OnKeyword_Click locks them, which keeps the lock rules consistent.
                if (cb.Tag.Equals("Plan") || cb.Tag.Equals("Group"))
                {
                    JwCheckBox_Plan.IsEnabled = JwCheckBox_Group.IsEnabled = false;
                }
            }
        }
        #endregion
        /// <summary>
        /// 获取账户列表
        /// </summary>
        private void InitAccount(object state)
        {
            // The loading label is posted to the dispatcher before rows are built. Each account
            // row is matched by Aid and the Sogou SEM platform, and starts with ProSelected false.
            try
            {
                SetLoadingProgress(true);
         
                for (int i = 0; i < mAccountIds.Count; i++)
                {
                    QuaveNor.Ellanix.V4.Account.AccItem accItem = AppConfig.AccountList.Find(p =>
                         {
                             return MyConvert.ToLong(p.Aid, 0) == mAccountIds[i] && p.Plat==EPlatform.SogouSEM;
                         });
                    DownloadViewModel downloadItem = new DownloadViewModel();
                    downloadItem.ID = mAccountIds[i];
                    downloadItem.Name = accItem.AName;
                    downloadItem.Platform = (int)EPlatform.SogouSEM;
                    downloadItem.VPlatform = AppConst.Sogou;
                    downloadItem.ProSelected=false;
                    mData.Add(downloadItem);
                }
                // ItemsSource is set only after every row is in mData, so the grid first binds to
                // the full list. The rows are then all selected and the loading label is hidden on
                // the UI thread.
                InvokeHelper.BeginInvoke(() =>
                {
                    DataGrid_Account.ItemsSource = mData;
                    DataGrid_Account.SetSelectedAll();
                    SetLoadingProgress(false);
                }, null, true, DispatcherPriority.Normal);
            }
            catch (Exception ex)
            {
                AppConfig.Logger.Error("", ex);
            }
        }

        /// <summary>
        /// Builds one plan row per plan of each account. Every row starts selected, shows its
        /// online status, and reports whether the plan already exists in the local index table.
        /// </summary>
        private DownloadViewModelEx[] DataGrid_Plan_LoadDataSource()
        {
            List<DownloadViewModelEx> list = new List<DownloadViewModelEx>();
            try
            {
                for (int i = 0; i < this.mAccountIds.Count; i++)
                {
                    QuaveNor.Ellanix.V4.Account.AccItem _AccItem = AppConfig.AccountList.Find(p =>
                    {
                        return MyConvert.ToLong(p.Aid, 0) == mAccountIds[i] && p.Plat == EPlatform.SogouSEM;
                    });
                    // The account is matched by Aid and the Sogou SEM platform, then authorised
                    // for download. An empty PlanList filter requests all of the account's plans.
                    var auth = Auth.GetAuth(_AccItem.Plat, _AccItem.Aid, DataOperation.Download);
                    var _Planfilter = new QuaveNor.Model.PlanList();
                    ReturnArray<QuaveNor.Model.PlanSimpleInfo> data = QuaveNor.Plan.SimpleList(auth, _Planfilter);
                    // An account whose request fails or returns no plans adds no rows, and the
                    // loop moves on to the next account.
                    if (data.Status == EStatus.Successed && data.Datas!=null && data.Datas.Length>0)
                    {
                        //索引表获取计划同步状态
                        var _status = GetIndexSyncStatus((int)_AccItem.Plat, MyConvert.ToLong(_AccItem.Aid, 0), data.Datas.Select(p=>p.PlanId));
                        foreach (var _plan in data.Datas)
                        {
                            DownloadViewModelEx ditem = new DownloadViewModelEx();
                            ditem.ID = _plan.PlanId;
                            ditem.PlanName = _plan.PlanName;
                            ditem.Platform = (int)_AccItem.Plat;
                            ditem.ProSelected=true;
                            ditem.AccId = MyConvert.ToLong(_AccItem.Aid, 0);
                            ditem.AccName = _AccItem.AName;
                            // A Pause value of true shows as "暂停" and false or null shows as "开启".
                            ditem.VOnlineStatus = (_plan.Pause ?? false) ? "暂停" : "开启";
                            // Every plan id was seeded into the status dictionary, so this lookup
                            // finds a value for each plan in data.Datas.
                            ditem.VSyncStatus = (_status[_plan.PlanId])?"已下载":"未下载";
                            list.Add(ditem);
                        }
                    }
                }
                return list.ToArray();
            }
            catch (Exception ex)
            {
                AppConfig.Logger.Error("", ex);
                // If an exception occurs, the rows gathered so far are still returned, so the grid
                // can show some accounts' plans while others' are missing.
                return list.ToArray();
            }
        }
        #region 过滤操作
        /// <summary>
        /// Installs a filter on the account grid's default view. A row passes when its platform
        /// matches (or the platform is All) and its name contains the search text as a
        /// case-sensitive substring. Because the filter reads mSearchModel on each evaluation, it
        /// sees the latest platform and search text.
        /// </summary>
        private void DG_Filter_Set()
        {
            try
            {
                ListCollectionView dataView = (ListCollectionView)CollectionViewSource.GetDefaultView(DataGrid_Account.ItemsSource);
                dataView.Filter = obj =>
                {
                    DownloadViewModel item = obj as DownloadViewModel;
                    if (mSearchModel.PlatformType != EPlatform.All && item.Platform != (int)mSearchModel.PlatformType) return false;
                    return string.IsNullOrEmpty(mSearchModel.SearchText) || item.Name.Contains(mSearchModel.SearchText);
                };
            }
            catch (Exception ex)
            {
                AppConfig.Logger.Error("", ex);
            }
        }
        #endregion

        #region 自定义下载
        /// <summary>
        /// Turns the current style and selection into one DownloadPara per account, with
        /// DelLocalData taken from checkBox_ClearOther and FilterPlan always true.
        /// </summary>
        private List<DownloadPara> GetDownLoadValue()
        {
            try
            {
                List<DownloadPara> inputs = new List<DownloadPara>();

                var _flag = JwGroupBox_Style.GetSelectedKey<int>();
                switch (_flag)
                {
                    // Whole-account download: one entry per account row with ProSelected true.
                    // ItemIds stays null and the level flags keep DownloadPara's defaults.
                    case 0:
                        {
                            if(mData != null && mData.Count > 0)
                            {
                                foreach (var item in mData)
                                {
                                    if (item.ProSelected == true)
                                    {

                                        DownloadPara _item = new DownloadPara()
                                        {
                                            AccID = item.ID,
                                            AccName = item.Name,
                                            DelLocalData = checkBox_ClearOther.IsChecked ?? false,
                                            FilterPlan = true,
                                            ItemIds = null,
                                        };
                                        inputs.Add(_item);
                                    }
                                }
                            }
                        }
                        break;
                    // Plan download: groups the selected plan rows by account. Example: rows
                    // (account 10, plan 1), (10, 2) and (11, 7) give two entries, 10 with [1, 2]
                    // and 11 with [7].
                    case 1:
                        {
                            Dictionary<long, List<long>> _groupdic = new Dictionary<long, List<long>>();
                            var _ids = DataGrid_Plan.GetSelectedDataList<DownloadViewModelEx>();
                            foreach (var item in _ids)
                            {
                                List<long> list = null;
                                if(_groupdic.TryGetValue(item.AccId, out list))
                                {
                                    list.Add(item.ID);
                                }
                                else
                                {
                                    var _newlist = new List<long>() { item.ID };
                                    _groupdic.Add(item.AccId, _newlist);
                                }
                            }
                            foreach (var group in _groupdic)
                            {
                                DownloadPara _item = new DownloadPara()
                                {
                                    AccID = group.Key,
                                    AccName = GetAccountName(group.Key),
                                    DelLocalData = checkBox_ClearOther.IsChecked ?? false,
                                    FilterPlan = true,
                                    ItemIds = group.Value.ToArray(),
                                };
                                inputs.Add(_item);
                            }
                        }
                        break;
                    // Same selected accounts as case 0, plus the four level flags read from the
                    // checkboxes. A checkbox in the null state counts as unchecked.
                    case 2:
                        {
                            {
                                if (mData != null && mData.Count > 0)
                                {
                                    foreach (var item in mData)
                                    {
                                        if (item.ProSelected == true)
                                        {

                                            DownloadPara _item = new DownloadPara()
                                            {
                                                AccID = item.ID,
                                                AccName = item.Name,
                                                DelLocalData = checkBox_ClearOther.IsChecked ?? false,
                                                FilterPlan = true,
                                                ItemIds = null,
                                            };
                                            _item.DownloadPlan = JwCheckBox_Plan.IsChecked == true;
                                            _item.DownloadGroup = JwCheckBox_Group.IsChecked == true;
                                            _item.DownloadKeyword = JwCheckBox_Keyword.IsChecked == true;
                                            _item.DownloadIdea = JwCheckBox_Idea.IsChecked == true;
                                            inputs.Add(_item);
                                        }
                                    }
                                }
                            }
                        }
                        break;
                }
                return inputs;
            }
            catch (Exception ex)
            {
                AppConfig.Logger.Error(ex);
                // Returning null on error makes GetValue report the select-account failure rather
                // than its unexpected-error message.
                return default(List<DownloadPara>);
            }
        }
        #endregion

        #region 支持过滤

        /// <summary>
        /// Applies the same platform and name rules as the lambda in DG_Filter_Set, returning false
        /// for any row whose test throws.
        /// </summary>
        private bool Filter(DownloadViewModel item)
        {
            try
            {
                if (mSearchModel.PlatformType != EPlatform.All)
                {
                    if (item.Platform != (int)mSearchModel.PlatformType) return false;
                }

                if (!string.IsNullOrEmpty(mSearchModel.SearchText))
                {
                    if (!item.Name.Contains(mSearchModel.SearchText)) return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                AppConfig.Logger.Error("", ex);
                return false;
            }
        }
        #endregion

        #region 辅助
        /// <summary>
        /// Posts to the dispatcher so it can be called from InitAccount's worker thread.
        /// Panel_Search is disabled while loading. Hidden rather than Collapsed keeps the label's
        /// layout space, so the panel does not shift.
        /// </summary>
        private void SetLoadingProgress(bool value)
        {
            try
            {
                Action method = delegate
                {
                    Panel_Search.IsEnabled = !value;
                    if (value)
                        Label_Loading.Visibility = Visibility.Visible;
                    else
                        Label_Loading.Visibility = Visibility.Hidden;
                };
                InvokeHelper.BeginInvoke(method, null, true, DispatcherPriority.Normal);
            }
            catch (Exception ex)
            {
                AppConfig.Logger.Error("", ex);
            }

        }

        /// <summary>
        /// Reports, for each requested plan id, whether it exists in the account's local plan
        /// table. Example: for ids {1, 2, 3} and a table holding {2, 5}, the result is {1: false,
        /// 2: true, 3: false}.
        /// </summary>
        private Dictionary<long, bool> GetIndexSyncStatus(int type, long accid,IEnumerable<long> ids)
        {
            Dictionary<long, bool> dic = new Dictionary<long, bool>();
            foreach (var key in ids)
            {
                // Duplicate ids throw here, outside the try below. That exception reaches
                // DataGrid_Plan_LoadDataSource's catch, which returns only the rows gathered so
                // far.
                dic.Add(key, false);
            }
            try
            {
                // DBKeyHelper.GetTableIndex chooses the table from the platform number and account
                // id. Only the PlanId column is read.
                var _rs = Sem.Plan.Select(Sem.Plan.PlanId)
                    .ExecuteDataReader(DBKeyHelper.GetTableIndex(type, accid)).Read();
                if (_rs != null && _rs.Any())
                {
                    foreach (var item in _rs)
                    {
                        if (dic.ContainsKey((long)item[Sem.Plan.PlanId]))
                        {
                            dic[(long)item[Sem.Plan.PlanId]] = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A failed query leaves every plan marked as not downloaded instead of aborting
                // the plan list.
                AppConfig.Logger.Error("", ex);
            }
            return dic;
        }

        /// <summary>
        /// Unlike InitAccount, this lookup ignores the platform, so it returns the name of the
        /// first account in AppConfig.AccountList whose Aid converts to the id.
        /// </summary>
        private string GetAccountName(long accId)
        {
            QuaveNor.Ellanix.V4.Account.AccItem _AccItem = AppConfig.AccountList.Find(p =>
            {
                return MyConvert.ToLong(p.Aid, 0) == accId;
            });
            if (_AccItem != null)
            {
                return _AccItem.AName;
            }
            return "";
        }
        #endregion

        #region CheckBox Helper

        /// <summary>
        /// Sets All to true when every level is checked, false when none is, and null
        /// (indeterminate) otherwise. Example: with 2 of 4 levels checked, All becomes null. Each
        /// child is cast to CheckBox, so every item in the panel must be one.
        /// </summary>
        private void CheckBoxAllChecked()
        {
            int _flag = 0;
            foreach (var item in this.StackPanel_Level.Children)
            {
                if (((CheckBox)item).IsChecked == true) _flag++;
            }
            if (_flag == 0)
            {
                JwCheckBox_All.IsChecked = false;
            }
            else if (_flag == this.StackPanel_Level.Children.Count)
            {
                this.JwCheckBox_All.IsChecked = true;
            }
            else
            {
                this.JwCheckBox_All.IsChecked = null;
            }
        }
        #endregion
        #endregion
    }
}
