/*
 * Lets the user pick from a given list of account ids and queue one account download for each
 * picked row. On load, a thread-pool task parses each id and matches it against
 * AppConfig.AccountList. It fills the Accounts collection, which is then bound to the grid in a UI
 * callback. Sorting and the search box both work on the grid's default collection view of that
 * collection. When the popup is confirmed, ResultFilter calls GetValue, which builds parameters
 * from the selected rows with CheckParam. It refuses if any of those accounts already has a
 * running or waiting group in AppConfig.DownAccountPool; otherwise it starts each download and
 * adds its group to that pool.
 */
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Control;
using DataManager = Prilarix.Data.V3.Ellanix.DataManager;
using Prilarix.QianChuan.Bll;
using Prilarix.QianChuan.Client.Controls.Interface;
using Prilarix.QianChuan.Client.Controls.Models;
using Prilarix.QianChuan.Model;
using QuaveNor;
using QuaveNor.Ellanix.V4;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace Prilarix.QianChuan.Client.Controls
{
    using Prilarix.QianChuan.Client.Controls.Models;
// EPlatform is in Prilarix.Common and in QuaveNor: the screens name the Prilarix.Common one.
using EPlatform = Prilarix.Common.EPlatform;
// Auth is in QuaveNor and in QuaveNor.Ellanix.V4: GetAuth stands on the QuaveNor one.
using Auth = QuaveNor.Auth;
    /// <summary>
    /// 下载账户和推广计划选择器
    /// </summary>
    public partial class DownloadSelector : UserControlPopup, IResultFilter<string>
    {
        /// <summary>
        /// Packed ids given to the second constructor; when the control loads,
        /// BAccount.PlatAccIdPrase splits each one into a platform number and an account id.
        /// </summary>
        List<long> accoundIds;


        /// <summary>
        /// Rows shown in the grid; filled on a worker thread before being bound, and read by
        /// CheckParam through each row's ProSelected flag.
        /// </summary>
        ObservableCollection<DownloadViewModel> Accounts = new ObservableCollection<DownloadViewModel>();

        /// <summary>
        /// Holds the search text and platform filter that the predicate in DoSearch reads each time
        /// the view refilters.
        /// </summary>
        SearchModel filter = new SearchModel();

        public DownloadSelector()
        {
            InitializeComponent();
            this.Loaded += DownloadSelector_Loaded;
            TextBox_SearchAccountPlan.TextChanged += TextBox_SearchAccountPlan_TextChanged;
            this.checkBox_ClearOther.Checked += CheckBox_ClearOther_Checked;
            this.checkBox_ClearOther.Unchecked += CheckBox_ClearOther_Checked;
            DataGrid_Account.Sorting += DataGrid_Account_Sorting;
            // Handlers are attached before the saved clear flag is applied here, so applying a
            // true flag raises Checked and stores the same value back through DataManager.Methods.
            checkBox_ClearOther.IsChecked = DataManager.Methods.GetDownDataClearFlagEvent();
            base.CompletedEvent += DownloadSelector_CompletedEvent;
        }
        public DownloadSelector(List<long> _accoundIds)
            : this()
        {
            // Set after the parameterless constructor has wired the Loaded handler; the list is
            // only read once Loaded fires.
            accoundIds = _accoundIds;
        }
        #region Event
        /***
               * 方法名：DownloadSelector_Loaded
               * 功能：控件加载完成后在后台加载账户列表
               * 返回值：无
               */
        private void DownloadSelector_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                System.Threading.ThreadPool.QueueUserWorkItem((o) =>
                {
                    try
                    {

                        // SetLoad posts its work through InvokeHelper, so it can be called from
                        // this pool thread; the matching SetLoad(false) runs inside the UI
                        // callback below, after the grid is bound.
                        SetLoad(true);
                        for (var i = 0; i < accoundIds.Count; i++)
                        {
                            // Ids that PlatAccIdPrase cannot split are skipped without a log
                            // entry.
                            if (BAccount.PlatAccIdPrase(accoundIds[i], out int plat, out long _AccID))
                            {
                                // Find returns null when the pair is not in AppConfig.AccountList,
                                // and that id is then skipped.
                                var account = AppConfig.AccountList.Find(ph => ph.Aid == _AccID.ToString() && (int)ph.Plat == plat);
                                if (account == null) continue;
                                Accounts.Add(new DownloadViewModel()
                                {
                                    ID = _AccID,
                                    Name = account.AName,
                                    Platform = plat,
                                    VPlatform = AppConfig.PlatformForeignNames.ContainsKey(plat) ? AppConfig.PlatformForeignNames[plat] : string.Empty,
                                    ProSelected = false
                                });

                            }
                        }
                        // Binding and clearing the loading state happen in one callback, so the
                        // search panel stays disabled until the rows are in the grid.
                        InvokeHelper.BeginInvoke(() =>
                        {
                            DataGrid_Account.ItemsSource = Accounts;
                            DataGrid_Account.SetSelectedAll();
                            SetLoad(false);
                        });
                    }
                    catch (System.Exception ex)
                    {
                        LogHelper.LoggerAccount.Error(SR.Text(10049), ex);
                    }
                });

            }
            catch (System.Exception ex)
            {
                LogHelper.LoggerAccount.Error(SR.Text(10033), ex);
            }
        }

        private void DownloadSelector_CompletedEvent(UserControlPopup.ButtonType type, UserControlPopup sender)
        {
            // History tasks open only when Result reports success; the tracking call below runs on
            // every completion, whatever the button.
            if (Result.State == ResultState.Success)
            {
                QuaveNor.Ellanix.V4.HistoryTask.OpenHistoryTasks?.Invoke();
            }
            TrackingManager.ClickAsync(ETrackCode.系统, (long)ENavigationId.账户报表_新建下载, ENavigationId.账户报表_新建下载.ToName());
        }

        /***
    * 方法名：DataGrid_Account_Sorting
    * 功能：表格排序
    */
        private void DataGrid_Account_Sorting(object sender, DataGridSortingEventArgs e)
        {
            try
            {
                ListCollectionView view = (ListCollectionView)CollectionViewSource.GetDefaultView(DataGrid_Account.ItemsSource);
                // Clearing first leaves a single sort key, so clicking another column replaces the
                // previous ordering instead of adding to it.
                view.SortDescriptions.Clear();
                view.SortDescriptions.Add(new SortDescription() { Direction = (ListSortDirection)e.Column.SortDirection, PropertyName = e.Column.SortMemberPath });
            }
            catch (System.Exception ex)
            {
                LogHelper.LoggerAccount.Error(SR.Text(10050), ex);
            }

        }
        #region 选择后，确认框处理过程
        /***
     * 属性名：Result
     * 功能：返回数据
     */
        public Result<string> Result { get; private set; } = new Result<string>() { State = ResultState.Fail };

        /***
         * 方法名：ResultFilter
         * 功能：确认后提交下载
         * 返回值：下载结果
         */
        public override IResult ResultFilter()
        {
            return GetValue();
        }

        /// <summary>
        /// Queues one account download per selected row. If any account already has a running or
        /// waiting group, it fails and queues none of them.
        /// </summary>
        public Result<string> GetValue()
        {
            try
            {
                // CheckParam returns null when it fails, so null and an empty list both end here
                // with the same message.
                var para = CheckParam();
                if (para == null || para.Count == 0)
                {
                    return Result.Fail(SR.Text(10051));
                }
                // First pass: checks only. Example: rows A and B are selected and the pool holds a
                // group in the 运行中 or 等待处理 state whose Tag converts to B's id; the method returns
                // the failure naming B, and neither A nor B is queued.
                foreach (var item in para)
                {
                    // A snapshot of the pool; nothing is added until every account has been
                    // checked.
                    var pools = AppConfig.DownAccountPool.ToArray();
                    foreach (var p in pools)
                    {
                        // Entries that are not progress groups are not compared.
                        if (p.Type == ProgressType.进度组)
                        {
                            var progressGroup = p as ProgressGroup;
                            if (progressGroup.State == ProgressState.运行中 || progressGroup.State == ProgressState.等待处理)
                            {
                                // The second pass sets Tag to the account id, which lets this
                                // comparison find groups queued here earlier.
                                if (item.AccID == MyConvert.ToLong(progressGroup.Tag))
                                {
                                    return Result.Fail(SR.Text(10052) + item.AccName + "（" + item.AccID.ToString() + SR.Text(10053));
                                }
                            }
                        }
                    }
                }
                foreach (var item in para)
                {
                    var subProgress = new List<ProgressGroup>();
                    // Built the same way as the key DownloadWorker uses to find this group when a
                    // download is closed.
                    var key = SDKTools.GetProgressKey(EPlatform.巨量千川, EProgressKeyFlag.账户下载, item.AccID);
                    // The group starts with no child progresses; it is handed to DownloadAccount
                    // and only then added to the pool.
                    var group = new ProgressGroup(EPlatform.巨量千川.ToDesc() + "-账户：" + item.AccName, Array.Empty<IProgress>())
                    {
                        Tag = item.AccID,
                        Key = key
                    };
                    subProgress.Add(group);
                    var auth = Auth.GetAuth(EPlatform.巨量千川, item.AccID, DataOperation.账户下载);
                    var requestArgs = new QuaveNor.AccountDown()
                    {
                        Ids = item.ItemIds,
                        DelLocalData = item.DelLocalData
                    };
                    QuaveNor.DownloadManager.DownloadAccount(auth, requestArgs, group);
                    AppConfig.DownAccountPool.Add(group);
                    // The account's last download time is recorded right after queuing, before the
                    // download has finished.
                    AccountModel.AccModel.SetAccountLastDownTime(item.AccID, item.AccName);
                }
                return Result.Success();
            }
            catch (Exception ex)
            {
                LogHelper.LoggerAccount.Error(SR.Text(10055), ex);
                return Result.Fail(SR.Text(10056));

            }
        }
        /***
         * 方法名：SetValue
         * 功能：初始化种传递参数的方法
         */
        public void SetValue(string data)
        {
        }
        /// <summary>
        /// Handles both Checked and Unchecked; an indeterminate state is stored as false.
        /// </summary>
        private void CheckBox_ClearOther_Checked(object sender, RoutedEventArgs e)
        {
            if (this.checkBox_ClearOther.IsChecked.HasValue)
                DataManager.Methods.SetDownDataClearFlagEvent(this.checkBox_ClearOther.IsChecked.Value);
            else
                DataManager.Methods.SetDownDataClearFlagEvent(false);
        }
        #endregion 选择后，确认框处理过程

        #region 搜索
        private void TextBox_SearchAccountPlan_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                // Because the text is trimmed, text made only of spaces shows every row.
                filter.SearchText = this.TextBox_SearchAccountPlan.Text.Trim();
                DoSearch();

            }
            catch (System.Exception ex)
            {
                LogHelper.LoggerAccount.Error(SR.Text(10057), ex);
            }
        }
        private void DoSearch()
        {
            try
            {
                var view = (ListCollectionView)CollectionViewSource.GetDefaultView(DataGrid_Account.ItemsSource);
                // A row passes when the platform filter is EPlatform.未知 or matches the row's
                // Platform, and the search text is empty or found in Name by the case-sensitive,
                // ordinal string.Contains; for example, "shop" keeps "My shop" but not "My Shop".
                view.Filter = new Predicate<object>(o =>
                {
                    var model = (o as DownloadViewModel);
                    if ((int)filter.PlatformType != (int)EPlatform.未知 && model.Platform != (int)filter.PlatformType) return false;
                    return string.IsNullOrEmpty(filter.SearchText) || model.Name.Contains(filter.SearchText);
                });
            }
            catch (System.Exception ex)
            {
                LogHelper.LoggerAccount.Error(SR.Text(10058), ex);
            }
        }
        #endregion
        #region 加载动画
        /// <summary>
        /// True disables the search panel and shows the loading label, and false reverses both; the
        /// changes are posted through InvokeHelper so this can run off the UI thread.
        /// </summary>
        void SetLoad(bool switchState)
        {
            try
            {
                InvokeHelper.BeginInvoke(() =>
                {
                    this.Panel_Search.IsEnabled = !switchState;
                    if (switchState)
                    {
                        this.Label_Loading.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        this.Label_Loading.Visibility = Visibility.Collapsed;
                    }
                });

            }
            catch (System.Exception ex)
            {
                LogHelper.LoggerAccount.Error(SR.Text(10059), ex);
            }
        }
        #endregion
        #endregion Event
        #region method


        #region 下载传值
        List<DownloadPara> CheckParam()
        {
            try
            {
                var result = new List<DownloadPara>();
                // With no rows, an empty list is returned, and GetValue then fails with its
                // no-selection message.
                if (Accounts != null && Accounts.Count <= 0)
                {
                    return new List<DownloadPara>();
                }

                foreach (var item in Accounts)
                {
                    if (item.ProSelected)
                    {
                        var m = new DownloadPara();
                        m.AccID = item.ID;
                        m.AccName = item.Name;
                        // Every selected row takes the same checkbox value; an indeterminate box
                        // counts as false.
                        m.DelLocalData = checkBox_ClearOther.IsChecked ?? false;
                        m.FilterPlan = true;
                        // ItemIds stays null, and GetValue passes it as Ids in the AccountDown
                        // request.
                        m.ItemIds = null;
                        result.Add(m);
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                LogHelper.LoggerAccount.Error(ex);
                // Null on failure; GetValue handles it the same as an empty selection.
                return null;
            }
        }
        #endregion
        #endregion
    }

}
