/*
 * A WPF popup that lists the plans of one QianChuan account, lets the user filter and tick them,
 * and then starts a download task for the ticked plans. The constructor restores the "clear other
 * data" flag, saves it back on each change, and wires CompletedEvent to build a progress group and
 * hand it to the download manager. InitAccount wires the filter and sort handlers, and on Loaded
 * queues LoadAccount on the thread pool. LoadAccount fetches the plan list and binds it to the
 * grid through the dispatcher. GetValue checks the selection and refuses an account whose download
 * is still queued or running.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.ComponentModel;
using System.Collections.ObjectModel;
using System.Threading;
using System.Windows.Threading;
using System.Data;
using Newtonsoft.Json.Linq;
using Prilarix.QianChuan.Model;
using Prilarix.QianChuan.Client.Controls.Interface;
using Prilarix.QianChuan.Client.Controls.Models;
using Prilarix.Common.Extensions;
using Prilarix.Control;
using log4net;



namespace Prilarix.QianChuan.Client.Controls
{
    /// <summary>
    /// 巨量下载计划器
    /// </summary>
    public partial class DownloadPlanSelector : UserControlPopup, IResultFilter<DownloadPara>
    {
        #region Init
        public DownloadPlanSelector(long _accountId)
        {
            // InitializeComponent must run first because every later step touches named controls;
            // InitAccount runs last so its handlers see the restored checkbox state.
            InitializeComponent();
            this.accountId = _accountId;

            // The stored flag is applied before the Checked and Unchecked handlers are attached,
            // so restoring it does not write the same value back.
            CheckBox_ClearOther.IsChecked = Prilarix.Data.V3.Ellanix.DataManager.Methods.GetDownDataClearFlagEvent();


            // Checked and Unchecked share one body that saves the current state; an indeterminate
            // (null) state is saved as false.
            CheckBox_ClearOther.Checked += (r, ss) =>
            {

                if (CheckBox_ClearOther.IsChecked.HasValue)
                    Prilarix.Data.V3.Ellanix.DataManager.Methods.SetDownDataClearFlagEvent(CheckBox_ClearOther.IsChecked.Value);
                else
                    Prilarix.Data.V3.Ellanix.DataManager.Methods.SetDownDataClearFlagEvent(false);
                
            };
            CheckBox_ClearOther.Unchecked += (r, ss) =>
            {
                if (CheckBox_ClearOther.IsChecked.HasValue)
                    Prilarix.Data.V3.Ellanix.DataManager.Methods.SetDownDataClearFlagEvent(CheckBox_ClearOther.IsChecked.Value);
                else
                    Prilarix.Data.V3.Ellanix.DataManager.Methods.SetDownDataClearFlagEvent(false);
            };


            // Runs when the popup completes; with no result data it returns and nothing is queued.
            CompletedEvent += (xa, xb) =>
            {
                if (Result.Data == null)
                    return;
                //添加到下载进度池
                Prilarix.QianChuan.Model.DownloadPara para = Result.Data;

                // Same platform, flag and account ID as the lookup in GetValue, so both must build
                // the key the same way or the "already downloading" check will miss this task.
                string key = QuaveNor.SDKTools.GetProgressKey(Prilarix.Common.EPlatform.媒体账号_巨量千川, QuaveNor.EProgressKeyFlag.DownloadData, para.AccID);
                // The group starts with no child progress entries and is passed to DownloadAccount
                // together with the auth and the ID list.
                Prilarix.Common.ProgressGroup plans = new Prilarix.Common.ProgressGroup($"{Prilarix.Common.EPlatform.媒体账号_巨量千川.ToDesc()}账户{para.AccName}", Array.Empty<Prilarix.Common.IProgress>());
                plans.Key = key;
                plans.Tag = para.AccID;
                plans.Over = Prilarix.Common.ProgressOver.StopCurrent;

                // Uses the accountId field; para.AccID holds the same value because
                // GetSelectedProducts copies it from that field.
                var auth = QuaveNor.Auth.GetAuth(Prilarix.Common.EPlatform.媒体账号_巨量千川, accountId, QuaveNor.DataOperation.下载写入, 0);

                QuaveNor.AccountDown acc = new QuaveNor.AccountDown();
                // Null ItemIds means every plan, as chosen in GetSelectedProducts; otherwise only
                // the listed IDs.
                acc.Ids = para.ItemIds;
                acc.DelLocalData = para.DelLocalData;
                QuaveNor.DownloadManager.DownloadAccount(auth, acc, plans);//下载数据任务
                // Registering the group in DownAccountPool is what lets GetValue find it by key
                // and block a second download of this account.
                AppConfig.DownAccountPool.Add(plans);

                AccountModel.AccModel.SetAccountLastDownTime(para.AccID, para.AccName);

                // The null-conditional call opens the history task view only when a handler is
                // registered.
                QuaveNor.Ellanix.V4.HistoryTask.OpenHistoryTasks?.Invoke();
                TrackingManager.ClickAsync(ETrackCode.Page, 1001001, "OpenPage",
                    "下载计划-" + Prilarix.Common.EPlatform.媒体账号_巨量千川.ToDesc());
            };

            this.InitAccount();
        }
        #endregion

        #region T变量
        /// <summary>
        /// Set once in the constructor; the filters, LoadAccount and the download all read it.
        /// </summary>
        long accountId;
        /// <summary>
        /// Filled on a worker thread in LoadAccount, then bound to DataGrid_Plan on the UI thread.
        /// </summary>
        ObservableCollection<DownloadViewModel> ProductsSource = new ObservableCollection<DownloadViewModel>();
        Result<DownloadPara> m_ResultData = new Result<DownloadPara>();
        Model.SearchModel SearchOption = new Model.SearchModel();
        /// <summary>
        /// Number of plans the server returned; GetSelectedProducts compares the ticked count with
        /// it to detect "all selected".
        /// </summary>
        int AllResult = 0;
        #endregion

        #region T结果数据

        public Result<DownloadPara> Result => m_ResultData;

        /// <summary>
        /// The popup's result comes from the same checks as GetValue.
        /// </summary>
        public override IResult ResultFilter()
        {
            return GetValue();
        }

        /// <summary>
        /// 获取值
        /// </summary>
        /// <returns></returns>
        public Result<DownloadPara> GetValue()
        {
            try
            {
                // Example: with 5 plans and none ticked, ItemIds is an empty array and this fails;
                // with all 5 ticked, ItemIds is null and the request passes.
                var ds = GetSelectedProducts();
                // Null means GetSelectedProducts failed; an empty ItemIds array means no plan
                // was ticked.
                if (ds == null || (ds.ItemIds != null && ds.ItemIds.Length == 0))
                    return Result.Fail("请选择至少一个计划");

                string key = QuaveNor.SDKTools.GetProgressKey(Prilarix.Common.EPlatform.媒体账号_巨量千川, QuaveNor.EProgressKeyFlag.DownloadData, ds.AccID);
                var pA = AppConfig.DownAccountPool.GetPogressByKey(key);
                if (pA != null)
                {
                    // Only Progressing and WaitForRun block; an existing entry in any other state
                    // lets a new download start.
                    if (pA.State == Prilarix.Common.ProgressState.Progressing || pA.State == Prilarix.Common.ProgressState.WaitForRun)
                    {
                        return Result.Fail("该账户正在下载 请等待...或停止后在下载");
                    }
                }

                return Result.Success(ds);
            }
            catch (Exception ex)
            {
                // Any exception is logged and turned into a generic failure, so the caller always
                // gets a Result.
                LogHelper.LogInstance.Error("获取下载参数失败", ex);
                return Result.Fail("获取参数失败");
            }
        }

        #endregion

        #region T设置参数 
        /// <summary>
        /// 设置保存数据
        /// </summary>
        /// <param name="data"></param>
        public void SetValue(DownloadPara data)
        {
        }

        #endregion

        #region m初始化
        /// <summary>
        /// Finds the account by comparing Aid as a string and matching the platform. If none
        /// matches, it returns before any handler is wired, so Loaded never triggers LoadAccount
        /// and the grid stays empty.
        /// </summary>
        private void InitAccount()
        {
            try
            {
                var acc = AppConfig.AccountList.Find(c => c.Aid == accountId.ToString() && c.Plat == Prilarix.Common.EPlatform.媒体账号_巨量千川);
                if (acc == null)
                    return;
                this.Label_Name.Content = acc.AName;
                this.Label_ID.Content = acc.Aid.ToString();
                // Loading waits for Loaded and runs on the thread pool so the network call does
                // not block the UI; LoadAccount reads the accountId field rather than the state
                // argument.
                this.Loaded += (a, b) => { ThreadPool.QueueUserWorkItem(LoadAccount, accountId); };
                this.RadioButton_All.Click += delegate (object a, RoutedEventArgs b)
                {
                    // Setting IsSearchEnable to null turns off the pause filter; PlatformType is
                    // reset only here.
                    SearchOption.PlatformType = Prilarix.Common.EPlatform.None;  
                    SearchOption.IsSearchEnable = null;
                    SearchAccountPlans();
                };

                this.RadioButton_EnablePlans.Click += delegate (object a, RoutedEventArgs b)
                {
                    // Enabled keeps only plans that are not paused.
                    SearchOption.IsSearchEnable = true;
                    SearchAccountPlans();
                };
                this.RadioButton_DisEnablePlans.Click += delegate (object a, RoutedEventArgs b)
                {
                    // Disabled keeps only paused plans.
                    SearchOption.IsSearchEnable = false;
                    SearchAccountPlans();
                };

                this.TextBox_SearchAccountPlan.TextChanged += delegate (object a, TextChangedEventArgs b)
                {
                    // Each keystroke rebuilds the filter with the trimmed text.
                    SearchOption.SearchText = this.TextBox_SearchAccountPlan.Text.Trim();
                    SearchAccountPlans();
                };


                // Replaces any previous sort with a single sort on the clicked column.
                DataGrid_Plan.Sorting += (a, b) =>
                 {
                     try
                     {
                         ListCollectionView dataView = (ListCollectionView)CollectionViewSource.GetDefaultView(DataGrid_Plan.ItemsSource);
                         dataView.SortDescriptions.Clear();

                         SortDescription sd = new SortDescription();
                         // Casting a null SortDirection throws; the catch logs it and leaves the
                         // view without a sort.
                         sd.Direction = (ListSortDirection)b.Column.SortDirection;
                         sd.PropertyName = b.Column.SortMemberPath;
                         dataView.SortDescriptions.Add(sd);
                     }
                     catch (Exception ex)
                     {
                         LogHelper.LogInstance.Error("账号下载计划排序错误", ex);
                     }
                 };

            }
            catch (Exception ex)
            {
                LogHelper.LogInstance.Error("初始化账号账号下载计划错误", ex);

            }
        }

        #endregion

        #region conn SearchAccountPlans 搜索用户计划
        /// <summary>
        /// 搜索 账户计划
        /// </summary>
        private void SearchAccountPlans()
        {
            try
            {
                // The view is the one DataGrid_Plan shows, so the new filter changes the visible
                // rows at once.
                ListCollectionView dataView = (ListCollectionView)CollectionViewSource.GetDefaultView(DataGrid_Plan.ItemsSource);
                dataView.Filter = null;
                // The predicate reads SearchOption each time it runs, so it always uses the
                // current radio and text state.
                dataView.Filter = (datax) =>
                {
                    DownloadViewModel dpr = datax as DownloadViewModel;
                    if (SearchOption.IsSearchEnable != null)
                    {                        
                        // Example: with Enabled chosen, a plan whose Pause is true is hidden
                        // before the text check runs.
                        if (SearchOption.IsSearchEnable == true && dpr.Pause == true)
                            return false;
                        if (SearchOption.IsSearchEnable == false && dpr.Pause == false)
                            return false;
                    }
                    if (string.IsNullOrEmpty(SearchOption.SearchText))
                        return true;
                    // string.Contains is ordinal and case-sensitive, so "Plan" does not match
                    // "plan".
                    return dpr.Name.Contains(SearchOption.SearchText);

                };
            }
            catch (Exception ex)
            {
                LogHelper.LogInstance.Error("搜索账户计划失败", ex);
            }
        }

        #endregion

        #region conn LoadAccount 加载账户
        /// <summary>
        /// 加载账户信息
        /// </summary>
        /// <param name="accx"></param>
        private void LoadAccount(object accx)
        {
            try
            {
                // The loading state and all other UI changes go through InvokeHelper.BeginInvoke
                // because this method runs on a worker thread.
                LoadingShow(true);

                var rc = QuaveNor.Feed.Qianchuan.Group.SimpleList(accountId, new QuaveNor.Feed.Qianchuan.GroupList());
                if (rc.Status != QuaveNor.EStatus.Success)
                {
                    // The two-argument overload only hides the spinner and shows the message; it
                    // does not re-enable Panel_Search.
                    LoadingShow(false, "下载数据失败");
                    return;
                }
                // Set before the rows are built; the "all selected" test depends on it.
                AllResult = rc.Datas.Length;
                foreach (var item in rc.Datas)
                {
                    DownloadViewModel dpm = new DownloadViewModel() { ID = item.groupId, Name = item.groupName };
                    // A null pause value is treated as not paused.
                    dpm.Pause = item.pause == true ? true : false;
                    dpm.VOnlineStatus = item.status;
                    dpm.Platform = (int)Prilarix.Common.EPlatform.媒体账号_巨量千川;
                    // Every plan starts ticked, so by default the download covers all plans and
                    // ItemIds is null.
                    dpm.ProSelected = true;//默认选中状态
                    ProductsSource.Add(dpm);
                }

                //数据加载完毕 将数据复制在视图层数据绑定。
                InvokeHelper.BeginInvoke(() =>
                {
                    // The collection is already full when it is bound, so the grid gets no change
                    // notifications from the worker thread.
                    this.DataGrid_Plan.ItemsSource = ProductsSource;
                    this.DataGrid_Plan.SetSelectedAll();
                    //刷新状态
                    LoadingShow(false);
                }, null, true, DispatcherPriority.Normal);

            }
            catch (Exception ex)
            {
                LogHelper.LogInstance.Error("加载账户", ex);
                // The exception text is shown to the user in the loading label.
                this.LoadingShow(false, ex.Message);
            }
        }

        #endregion

        #region conn LoadingShow 加载账户数据显示加载

        /// <summary>
        /// 加载账户数据显示加载
        /// </summary>
        /// <param name="aValue"></param>
        private void LoadingShow(bool aValue)
        {
            // Hides or shows both loading labels and disables the search panel while loading, so
            // filters cannot run against a half-built list.
            try
            {
                InvokeHelper.BeginInvoke(() =>
                {
                    Panel_Search.IsEnabled = !aValue;
                    if (aValue)
                    {
                        this.Label_Loading.Visibility = Visibility.Visible;
                        this.Label_Loading_Content.Visibility = Visibility.Visible;
                    }

                    else
                    {
                        this.Label_Loading.Visibility = Visibility.Collapsed;
                        this.Label_Loading_Content.Visibility = Visibility.Collapsed;
                    }
                }, null, true, DispatcherPriority.Normal);
            }
            catch (Exception ex)
            {
                LogHelper.LogInstance.Error("加载账户数据显示加载出错", ex);
            }
        }
        #endregion

        #region Method Loading 账户下载加载
        /// <summary>
        /// 账户下载加载
        /// </summary>
        /// <param name="loading"></param>
        private void LoadingShow(bool loading, string message)
        {
            // Changes only Label_Loading's visibility and the message text;
            // Label_Loading_Content's visibility and Panel_Search stay as they were.
            InvokeHelper.BeginInvoke(() =>
            {
                this.Label_Loading.Visibility = loading ? Visibility.Visible : Visibility.Collapsed;
                this.Label_Loading_Content.Content = message;
            }, null, true, DispatcherPriority.Normal);

        }
        #endregion

        #region conn GetSelectedCourses 获取选中的计划
        /// <summary>
        /// 获取选中的计划
        /// </summary>
        /// <returns></returns>
        private DownloadPara GetSelectedProducts()
        {
            try
            {
                // Enumerating the default view returns only rows that pass the current filter, so
                // ticked plans hidden by a search are left out.
                ListCollectionView _selectedItems = (ListCollectionView)CollectionViewSource.GetDefaultView(DataGrid_Plan.ItemsSource);

                List<DownloadViewModel> dps = new List<DownloadViewModel>();
                foreach (var item in _selectedItems)
                {
                    DownloadViewModel pr = item as DownloadViewModel;
                    if (pr.ProSelected)
                        dps.Add(pr);
                }
                var result = new DownloadPara();
                result.AccID = accountId;
                result.AccName = Label_Name.Content.ToString();
                // Example: with 10 plans and a filter showing 4 ticked rows, 4 is not 10, so
                // ItemIds holds those 4 IDs; with no filter and all 10 ticked, ItemIds is null.
                if (dps.Count == AllResult)//如果是全选 下载所有
                    result.ItemIds = null;
                else
                    result.ItemIds = dps.Select(c => c.ID).ToArray();

                // IsChecked.Value throws when the box is indeterminate; the catch then returns
                // null and GetValue reports failure.
                result.DelLocalData = CheckBox_ClearOther.IsChecked.Value;
                result.FilterPlan = false;
                return result;
            }
            catch (Exception ex)
            {
                LogHelper.LogInstance.Error("获取选择计划失败", ex);
                // Null tells GetValue that building the selection failed.
                return null;
            }
        }
        #endregion
    }
}
