/*
 * Lets the user choose which plans of one BelnoDex account to download, then starts that download.
 * The constructor shows the account and hooks the Loaded event, which fetches the plan list on a
 * thread-pool thread and binds it to DataGrid_Plan with every row selected. The radio buttons and
 * search box share _searchModel with FilterMethod to narrow the grid. On confirmation, GetValue
 * gathers the selected visible plans into a DownloadPara and refuses it if the account already has
 * a waiting or running download. Complet then builds the progress group, starts
 * DownloadManager.DownloadAccount and registers the progress in the download pool and the history
 * list. GetValue and Complet derive the same progress key from the account id, and that shared key
 * is how a second request for the same account is caught.
 */
using Group = QuaveNor.Feed.Lanmenia.Group;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using Prilarix.Control;
using QuaveNor;
using static QuaveNor.Ellanix.Account;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Common;
using QuaveNor.Ellanix;
using Prilarix.Common;
using Prilarix.Data.V3.Ellanix;

using QuaveNor.Feed.Lanmenia;
using System.Threading;
using log4net;
using QuaveNor.Feed.Lanmenia.Model;
// The task list the download screens hand their progresses to (AddTask, OpenHistoryTasks), not the Data.V3 table of that name.
using HistoryTask = QuaveNor.Ellanix.V4.HistoryTask;
// EPlatform is in Prilarix.Common and in QuaveNor: the screens name the Prilarix.Common one.
using EPlatform = Prilarix.Common.EPlatform;
// Auth and DataManager are in QuaveNor and in the Ellanix namespaces: the account download (DownloadManager.DownloadAccount)
// takes QuaveNor.Auth, and the clear-flag (Methods.GetDownDataClearFlagEvent) is the Data.V3 Ellanix DataManager's.
using Auth = QuaveNor.Auth;
using DataManager = Prilarix.Data.V3.Ellanix.DataManager;

namespace Prilarix.HuiChuan.Client.Controls.Download
{
    /// <summary>
    /// Interaction logic for DownloadSingle.xaml
    /// </summary>
    public partial class DownloadSingle : UserControlPopup, IResultFilter<DownloadPara>
    {
        #region 字段

        /// <summary>
        /// 账户ID
        /// </summary>
        private readonly long _accountId;

        /// <summary>
        /// 计划列表
        /// </summary>
        private ObservableCollection<DownloadViewModel> _plans = new ObservableCollection<DownloadViewModel>();

        /// <summary>
        /// Filter state shared by the radio buttons, the search box and FilterMethod. When
        /// IsSearchEnable is null there is no enabled/paused filter, true keeps only unpaused
        /// plans, and false keeps only paused ones.
        /// </summary>
        private SearchModel _searchModel = new SearchModel();

        /// <summary>
        /// 计划总条数
        /// </summary>
        int _planCount = 0;

        /// <summary>
        /// 是否已展示提示
        /// </summary>
        private volatile bool _messageShown = false;

        #endregion

        /// <summary>
        /// Needs the id of a BelnoDex entry in AppConfig.AccountList; without one, Initialize stops
        /// early and the popup never loads plans.
        /// </summary>
        public DownloadSingle(long _accountId)
        {
            InitializeComponent();

            this._accountId = _accountId;

            // The handlers are attached after this assignment, so setting the initial value does
            // not write the stored flag back.
            checkBox_ClearOther.IsChecked = DataManager.Methods.GetDownDataClearFlagEvent();
            checkBox_ClearOther.Checked += CheckBox_IsCoperAutoTransition_ClickTracking;
            checkBox_ClearOther.Unchecked += CheckBox_IsCoperAutoTransition_ClickTracking;

            CompletedEvent += Complet;

            Initialize();
        }

        /// <summary>
        /// Does not check which button closed the popup; it acts only on whether Result holds
        /// parameters.
        /// </summary>
        private void Complet(ButtonType button, UserControlPopup popup)
        {
            if (Result.Data == null)
            {
                return;
            }

            DownloadPara param = Result.Data;

            // Same key as the duplicate check in GetValue, so the progress added to
            // DownAccountPool below blocks another download of this account while it waits or
            // runs.
            string key = SDKTools.GetProgressKey(EPlatform.BelnoDex, EProgressKeyFlag.Account, param.AccID);

            ProgressGroup pg = new ProgressGroup(param.AccName);
            pg.Key = key;
            pg.Tag = param.AccID;
            pg.Over = ProgressOver.Clear;

            // The auth uses the popup's own account id; GetDownloadPara filled param.AccID from
            // the same field, so both name one account.
            Auth auth = Auth.GetAuth(EPlatform.BelnoDex, this._accountId, DataOperation.Down);
            AccountDown account = new AccountDown()
            {
                Ids = param.ItemIds,
                DelLocalData = param.DelLocalData,
                IsEditor = true,
            };

            DownloadManager.DownloadAccount(auth, account, pg);

            // Once in the pool, this progress is what GetValue finds by key on the next attempt.
            AppConfig.DownAccountPool.Add(pg);
            HistoryTask.AddTask(pg);

            #region 埋点
            CommonLog.down(param.AccID, param.AccName);
            #endregion

            HistoryTask.OpenHistoryTasks?.Invoke();

            TrackingManager.ClickAsync(ETrackCode.ok, 1001001, "下载账户点击确认", "120001");
        }

        #region IResultFilter<DownloadPara>

        /// <summary>
        /// 下载任务参数
        /// </summary>
        public Result<DownloadPara> Result { get; private set; } = new Result<DownloadPara>();

        public override IResult ResultFilter()
        {
            return GetValue();
        }

        /// <summary>
        /// Fails when no visible plan is selected, or when the account's progress in
        /// DownAccountPool is still downloading or waiting; a progress in any other state, or none,
        /// lets a new download through.
        /// </summary>
        public Result<DownloadPara> GetValue()
        {
            try
            {
                DownloadPara param = GetDownloadPara();

                if (param == null)
                {
                    return Result.Fail("您未选择计划！");
                }

                string key = SDKTools.GetProgressKey(EPlatform.BelnoDex, EProgressKeyFlag.Account, param.AccID);
                IProgress pg = AppConfig.DownAccountPool.GetPogressByKey(key);

                if (pg != null)
                {
                    if (pg.State == ProgressState.Download || pg.State == ProgressState.Wait)
                    {
                        return Result.Fail("当前账户已经添加到2.2.4下载任务中，请耐心等待！");
                    }
                }

                return Result.Success(param);
            }
            catch (Exception ex)
            {
                // Any exception during gathering or lookup becomes a generic failure instead of
                // escaping the popup.
                Log.Error("验证数据发生异常", ex);
                return Result.Fail("未知错误，请重试！");
            }
        }

        public void SetValue(DownloadPara data)
        {
        }

        #endregion

        /// <summary>
        /// 载入数据
        /// </summary>
        private void Initialize()
        {
            try
            {
                #region 账户
                //账户
                AccItem account = AppConfig.AccountList.Find(a => a.Aid == _accountId && a.Plat == EPlatform.BelnoDex);

                // Returning here skips the Loaded hook and every control handler below, so no
                // plans load and the filters stay inert.
                if (account == null)
                {
                    return;
                }

                this.Label_Name.Content = account.AName;
                this.Label_ID.Content = account.Aid.ToString();
                #endregion

                #region 加载计划列表
                //加载推广计划，在线程池中运行
                this.Loaded += (a, b) => ThreadPool.QueueUserWorkItem(LoadPlansDelegate, this._accountId);
                #endregion

                this.RadioButton_All.Click += new RoutedEventHandler(RadioButton_All_Click);
                this.RadioButton_EnablePlans.Click += new RoutedEventHandler(RadioButton_EnablePlans_Click);
                this.RadioButton_DisEnablePlans.Click += new RoutedEventHandler(RadioButton_DisEnablePlans_Click);

                this.TextBox_SearchAccountPlan.TextChanged += new TextChangedEventHandler(TextBox_SearchAccountPlan_TextChanged);

                DataGrid_Plan.Sorting += DataGrid_Plan_Sorting;
            }
            catch (Exception ex)
            {
                Log.Error("初始化托管任务添加界面发生异常", ex);
            }
        }

        /// <summary>
        /// 排序
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataGrid_Plan_Sorting(object sender, DataGridSortingEventArgs e)
        {
            try
            {
                // Clears earlier sorts and sorts only by the clicked column's SortMemberPath, so
                // an earlier column's order is dropped.
                ListCollectionView lcv = (ListCollectionView)CollectionViewSource.GetDefaultView(DataGrid_Plan.ItemsSource);
                lcv.SortDescriptions.Clear();
                lcv.SortDescriptions.Add(new System.ComponentModel.SortDescription()
                {
                    Direction = e.Column.SortDirection.Value,
                    PropertyName = e.Column.SortMemberPath,
                });
            }
            catch (Exception ex)
            {
                Log.Error("计划数据表格排序发生异常", ex);
            }
        }

        private void CheckBox_IsCoperAutoTransition_ClickTracking(object sender, RoutedEventArgs e)
        {
            // An indeterminate (null) checkbox is stored as false.
            if (checkBox_ClearOther.IsChecked.HasValue)
            {
                DataManager.Methods.SetDownDataClearFlagEvent(checkBox_ClearOther.IsChecked.Value);
            }
            else
            {
                DataManager.Methods.SetDownDataClearFlagEvent(false);
            }
        }

        private void TextBox_SearchAccountPlan_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Trimmed, so an entry of only spaces becomes empty and shows every row.
            _searchModel.SearchText = this.TextBox_SearchAccountPlan.Text.Trim();

            SearchInfo();
        }

        private void RadioButton_DisEnablePlans_Click(object sender, RoutedEventArgs e)
        {
            // false keeps only paused plans in FilterMethod.
            _searchModel.IsSearchEnable = false;
            SearchInfo();
        }

        private void RadioButton_EnablePlans_Click(object sender, RoutedEventArgs e)
        {
            // true keeps only plans that are not paused.
            _searchModel.IsSearchEnable = true;
            SearchInfo();
        }

        private void RadioButton_All_Click(object sender, RoutedEventArgs e)
        {
            _searchModel.PlatformType = EPlatform.All;
            // null removes the enabled/paused filter; the text filter still applies.
            _searchModel.IsSearchEnable = null;
            SearchInfo();
        }

        #region 加载单元

        /// <summary>
        /// 加载账户计划
        /// </summary>
        /// <param name="obj"></param>
        private void LoadPlansDelegate(object obj)
        {
            try
            {
                // Reset so that a load which shows no message ends with the loading labels hidden
                // in the finally block.
                _messageShown = false;
                LoadingMessage(true);
                //获取账户推广计划
                ReturnArray<GroupSimpleInfo> r = Group.SimpleList((long)obj, new GroupList());

                // A failed call shows a message, and because _messageShown is now set, the finally
                // block leaves that message visible.
                if (r.Status != EStatus.OK)
                {
                    ShowMessage(false, "载入计划列表失败！");
                    return;
                }

                // Null data is not reported: the finally block hides the loading labels and the
                // grid stays unbound.
                if (r.Datas == null)
                {
                    return;
                }

                // Total plan count; GetDownloadPara compares it with the number of selected plans.
                _planCount = r.Datas.Length;

                // Every plan starts selected. A Pause of null counts as enabled in both Pause and
                // the status text.
                foreach (var item in r.Datas)
                {
                    _plans.Add(new DownloadViewModel()
                    {
                        ID = item.GroupId,
                        Name = item.GroupName,
                        Pause = item.Pause == true ? true : false,
                        Platform = (byte)EPlatform.BelnoDex,

                        ProSelected = true,
                        VOnlineStatus = item.Pause == true ? "已暂停" : "已启用",
                    });
                }

                // With zero plans the grid is left unbound and the message replaces the loading
                // text.
                if (_planCount == 0)
                {
                    ShowMessage(false, "该账户下没有计划！");
                    return;
                }

                //绑定数据
                InvokeHelper.BeginInvoke(() =>
                {
                    // Bound on the UI thread only after the worker thread has filled the whole
                    // collection.
                    this.DataGrid_Plan.ItemsSource = _plans;
                    this.DataGrid_Plan.SetSelectedAll();
                }, null, true, DispatcherPriority.Normal);
            }
            catch (Exception ex)
            {
                Log.Error("载入计划列表发生异常", ex);
                // The exception text is shown in place of the loading message.
                ShowMessage(false, ex.Message);
            }
            finally
            {
                //执行完任务又回到主线程中
                InvokeHelper.BeginInvoke(() =>
                {
                    // Skipped when a message was shown, so its text stays visible and the search
                    // panel stays disabled.
                    if (!_messageShown)
                    {
                        LoadingMessage(false);
                    }
                }, null, true, DispatcherPriority.Normal);
            }
        }

        /// <summary>
        /// 搜索推广计划
        /// </summary>
        private void SearchInfo()
        {
            try
            {
                ListCollectionView lcv = (ListCollectionView)CollectionViewSource.GetDefaultView(DataGrid_Plan.ItemsSource);
                lcv.Filter = null;
                // Clearing and then reassigning Filter makes the view run FilterMethod again over
                // all rows with the current _searchModel.
                lcv.Filter = new Predicate<object>(FilterMethod);
            }
            catch (Exception ex)
            {
                Log.Error("计划数据表格排序发生异常", ex);
            }
        }

        /// <summary>
        /// 加载中  展示 数据加载中....
        /// </summary>
        /// <param name="loading"></param>
        private void LoadingMessage(bool loading)
        {
            try
            {
                InvokeHelper.BeginInvoke(() =>
                {
                    // The search panel stays disabled from the start of a load until
                    // LoadingMessage(false) runs.
                    Panel_Search.IsEnabled = !loading;

                    if (loading)
                    {
                        Label_Loading.Visibility = Visibility.Visible;
                        Label_Loading_Content.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        Label_Loading.Visibility = Visibility.Collapsed;
                        Label_Loading_Content.Visibility = Visibility.Collapsed;
                    }
                }, null, true, DispatcherPriority.Normal);
            }
            catch (Exception ex)
            {
                Log.Error("XXXX", ex);
            }
        }

        /// <summary>
        /// 加载中 展示提示
        /// </summary>
        /// <param name="loading"></param>
        private void ShowMessage(bool loading, string message)
        {
            // Set before the UI update is queued, so the later finally step in LoadPlansDelegate
            // sees it and keeps the message.
            _messageShown = true;
            InvokeHelper.BeginInvoke(() =>
            {
                // Only Label_Loading is toggled; Label_Loading_Content keeps the visibility
                // LoadingMessage(true) gave it and now shows the message.
                Label_Loading.Visibility = loading ? Visibility.Visible : Visibility.Collapsed;
                Label_Loading_Content.Content = message;
            }, null, true, DispatcherPriority.Normal);
        }
        #endregion

        /// <summary>
        /// 获取下载任务参数
        /// </summary>
        /// <returns></returns>
        private DownloadPara GetDownloadPara()
        {
            try
            {
                // The default view is the filtered one, so only plans passing FilterMethod are
                // counted, and a selected plan hidden by the filter is left out.
                ListCollectionView lcv = (ListCollectionView)CollectionViewSource.GetDefaultView(DataGrid_Plan.ItemsSource);

                if (lcv == null || lcv.Count == 0)
                {
                    return null;
                }

                List<DownloadViewModel> list = new List<DownloadViewModel>();

                foreach (var item in lcv)
                {
                    DownloadViewModel plan = item as DownloadViewModel;

                    if (plan.ProSelected)
                    {
                        list.Add(plan);
                    }
                }

                if (list.Count == 0)
                {
                    return null;
                }

                DownloadPara param = new DownloadPara();

                param.AccID = this._accountId;
                param.AccName = this.Label_Name.Content.ToString();

                // Example: with 5 plans loaded and all 5 selected, ItemIds is null; filtering down
                // to 3 or unchecking 2 gives the ids of the 3 remaining plans.
                if (list.Count == this._planCount)
                {
                    param.ItemIds = null;
                }
                else
                {
                    param.ItemIds = list.Select(a => a.ID).ToArray();
                }

                // Taken from the same checkbox whose value is also saved as the stored clear flag.
                param.DelLocalData = this.checkBox_ClearOther.IsChecked.Value;
                param.FilterPlan = false;

                return param;
            }
            catch (Exception ex)
            {
                Log.Error("获取下载参数发生异常", ex);

                return null;
            }
        }
        
        #region 筛选单元
        /// <summary>
        /// Returns false to hide a row. Example: with IsSearchEnable true, a plan with Pause true
        /// is hidden; with SearchText "ab", a plan named "xaby" stays and one named "AB" is hidden,
        /// because Contains is case-sensitive.
        /// </summary>
        private bool FilterMethod(object item)
        {
            DownloadViewModel model = item as DownloadViewModel;
             
            if(_searchModel.IsSearchEnable.HasValue)
            {
                if (_searchModel.IsSearchEnable == true)
                {
                    if (model.Pause == true)
                    {
                        return false;
                    }
                }
                if (_searchModel.IsSearchEnable == false)
                {
                    if (model.Pause == false)
                    {
                        return false;
                    }
                }
            }
          

            if (!string.IsNullOrEmpty(_searchModel.SearchText))
            {
                if (!model.Name.Contains(_searchModel.SearchText))
                {
                    return false;
                }
            }

            return true;
        }
        #endregion
    }
}
