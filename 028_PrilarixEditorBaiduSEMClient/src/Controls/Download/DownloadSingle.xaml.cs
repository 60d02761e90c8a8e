/*
 * A popup for downloading one Baidu account. When it loads, it fetches the account's campaign
 * plans on a worker thread and lists them in a grid that can be narrowed by a name search and by
 * running or paused state. GetValue turns the visible, selected rows into a DownloadPara, and it
 * fails if the same account already has a download waiting or running in
 * AppConfig.DownAccountPool. On completion, CompletedEvent uses that result to start the download
 * and adds a progress group to the same pool. Handlers, the loader and FillData all share _Plans,
 * search and PlanCount.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Prilarix.Common;
using Prilarix.Control;
using QuaveNor;
using QuaveNor.Ellanix.V4;
using Prilarix.Editor.BaiduSEM.Model;
using SearchModel = Prilarix.Editor.SogouSEM.Model.SearchModel;
// EPlatform is in Prilarix.Common and in QuaveNor: the screens name the Prilarix.Common one.
using EPlatform = Prilarix.Common.EPlatform;

namespace Prilarix.Editor.BaiduSEM.Client.Controls.Download
{
    // Its texts (Prilarix.Language) stand in DownloadSingle.Texts.cs: a class Prilarix.Language would hide the
    // other parts' Language classes inside namespace Prilarix, so the name is aliased here.
    using Prilarix = global::Prilarix.Editor.BaiduSEM.Client.Controls.Download.DownloadSingleTexts;

    /// <summary>
    /// DownloadSingle.xaml 的交互逻辑
    /// </summary>
    public partial class DownloadSingle : UserControlPopup, IResultFilter<DownloadPara>
    {
        /// <summary>
        /// Account id passed to the constructor; it is used to find the account's name, to
        /// authenticate the plan request and to build the download.
        /// </summary>
        long _AccountId;

        /// <summary>
        /// 下载选项
        /// </summary>
        /// <param name="_accountId"></param>
        public DownloadSingle(long _accountId)
        {
            InitializeComponent();

            _AccountId = _accountId;
            // The saved clear-local-data flag is applied before the Checked/Unchecked handlers are
            // attached, so this first assignment does not write the flag straight back.
            this.checkBox_ClearOther.IsChecked = AppConfig.Method.GetDownDataClearFlagEvent();
            this.checkBox_ClearOther.Checked += CheckBox_Changed;
            this.checkBox_ClearOther.Unchecked += CheckBox_Changed;
            this.CompletedEvent += DownloadSingle_CompletedEvent;

            this.checkBox_RecommendCenter.IsChecked = false;
            this.checkBox_Image.IsChecked = false;

            // If no Baidu account matches _AccountId, InitControl returns before hooking Loaded,
            // so the plan list is never requested and the grid stays empty.
            InitControl();
        }

        /// <summary>
        /// Filled by LoadPlans on the worker thread and only then set as the grid's ItemsSource, so
        /// the worker adds items while no view is bound to the collection.
        /// </summary>
        ObservableCollection<DownloadViewModel> _Plans = new ObservableCollection<DownloadViewModel>();

        /// <summary>
        /// Filter state shared by the radio buttons and the search box, and read by SearchPredicate
        /// each time the view re-filters.
        /// </summary>
        SearchModel search = new SearchModel();

        /// <summary>
        /// Number of plans the server returned; FillData compares the selected count with it to
        /// decide whether the download covers every plan.
        /// </summary>
        int PlanCount = 0;

        /// <summary>
        /// 结果数据
        /// </summary>
        public Result<DownloadPara> Result { get; private set; }

        = new Result<DownloadPara>();

        /// <summary>
        /// 结果过滤
        /// </summary>
        public override IResult ResultFilter()
        {
            // Delegates to GetValue, so the popup's result is the checked download parameters or a
            // failure message.
            return GetValue();
        }

        /// <summary>
        /// 返回数据
        /// </summary>
        public Result<DownloadPara> GetValue()
        {
            try
            {
                DownloadPara data = FillData();
                // The key is built the same way as in DownloadSingle_CompletedEvent, which adds a
                // group with this key to the pool, so the lookup finds a download already queued
                // for this account.
                var progresskey = SDKTools.GetProgressKey(EPlatform.Baidu, EProgressKeyFlag.DownAccount, data.AccID);
                var progress = AppConfig.DownAccountPool.GetPogressByKey(progresskey);
                if (progress != null)
                {
                    // Only a progress item that has not started or is still running blocks a new
                    // download; a finished or failed one with the same key does not.
                    if (progress.State == ProgressState.NoStart || progress.State == ProgressState.Run)
                    {
                        return Result.Fail(Prilarix.Language.指定账户已经在下载队列中_等待下载完成后再重复下载);
                    }
                }

                return Result.Success(data);
            }
            catch (Exception ex)
            {
                // Any exception while building or checking the data is logged and turned into a
                // failure result instead of reaching the popup.
                Logger.Ins.Error(Prilarix.Language.账户下载_设置数据结果过滤出错, ex);
                return Result.Fail(Prilarix.Language.账户下载设置数据出错_请重试);
            }
        }

        /// <summary>
        /// 初始化控件
        /// </summary>
        private void InitControl()
        {
            try
            {
                // Aid is compared after converting it to long (0 if it cannot be converted), and
                // only Baidu-platform accounts match.
                var account = AppConfig.AccountList.Find(a => MyConvert.ToLong(a.Aid, 0) == _AccountId && a.Plat == EPlatform.Baidu);
                if (account == null) return;

                Label_Name.Content = account.AName;
                Label_ID.Content = account.Aid.ToString();

                Loaded += DownloadSingle_Loaded;

                RadioButton_All.Click += RadioButton_Click_All;
                RadioButton_EnablePlans.Click += RadioButton_Click_Enable;
                RadioButton_DisEnablePlans.Click += RadioButton_Click_DisEnable;

                TextBox_SearchAccountPlan.TextChanged += TextBox_SearchAccountPlan_TextChanged;

                DataGrid_Plan.Sorting += DataGrid_Plan_Sorting;
            }
            catch (Exception ex)
            {
                Logger.Ins.Error(Prilarix.Language.账户下载初始化控件出错, ex);
            }
        }

        private void DataGrid_Plan_Sorting(object sender, DataGridSortingEventArgs e)
        {
            try
            {
                // Replaces any earlier sort keys with one key taken from the clicked column's path
                // and direction, so the view is sorted by one column at a time.
                var view = (ListCollectionView)CollectionViewSource.GetDefaultView(DataGrid_Plan.ItemsSource);
                view.SortDescriptions.Clear();
                view.SortDescriptions.Add(new SortDescription()
                {
                    Direction = e.Column.SortDirection.Value,
                    PropertyName = e.Column.SortMemberPath
                });
            }
            catch (Exception ex)
            {
                Logger.Ins.Error(Prilarix.Language.账户数据_排序出错, ex);
            }
        }

        /// <summary>
        /// 点击事件
        /// </summary>
        private void CheckBox_Changed(object sender, RoutedEventArgs e)
        {
            // A checkbox with no value (IsChecked null) is saved as false.
            if (checkBox_ClearOther.IsChecked.HasValue) AppConfig.Method.SetDownDataClearFlagEvent(checkBox_ClearOther.IsChecked.Value);
            else AppConfig.Method.SetDownDataClearFlagEvent(false);
        }

        private void DownloadSingle_CompletedEvent(UserControlPopup.ButtonType result, UserControlPopup sender)
        {
            // Without result data nothing is queued, so a failed GetValue leaves the pool
            // untouched.
            if (this.Result.Data == null) return;

            DownloadPara para = Result.Data;

            var key = SDKTools.GetProgressKey(EPlatform.Baidu, EProgressKeyFlag.DownAccount, para.AccID);

            // The group is named after the account and carries the parameters in Tag and the pool
            // key in Key.
            ProgressGroup group = new ProgressGroup(para.AccName);
            group.Key = key;
            group.Tag = para;
            group.Over = ProgressOver.Manual; //此值确保下载完成后进度项不会被自动移除

            var auth = AuthHelper.GetAuth(_AccountId);
            AccountDown accDown = new AccountDown()
            {
                Ids = para.ItemIds,
                DelLocalData = para.DelLocalData,
                IsEditor = true,
                DownRecommendCenter = para.DownRecommendCenter,
                DownImage = para.DownImage,
                accountFields = para.accountFields,
                campaignFields = para.campaignFields,
                adgroupFields = para.adgroupFields,
                keywordFields = para.keywordFields,
                creativeFields = para.creativeFields,
                segmentFields = para.segmentFields,
            };
            DownloadManager.DownloadAccount(auth, accDown, group); //接口调用

            // Registering the group here is what makes a later GetValue for the same account fail
            // while this download waits or runs.
            AppConfig.DownAccountPool.Add(group);

            // Invoked only if a handler is assigned.
            HistoryTask.OpenHistoryTasks?.Invoke();
        }

        private void TextBox_SearchAccountPlan_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            // Surrounding spaces are trimmed, so a search of only spaces counts as empty and shows
            // every plan.
            search.SearchText = TextBox_SearchAccountPlan.Text.Trim();
            DataGridSerach();

        }

        private void RadioButton_Click_Enable(object sender, RoutedEventArgs e)
        {
            search.IsSearchEnable = true;
            DataGridSerach();
        }

        private void RadioButton_Click_DisEnable(object sender, RoutedEventArgs e)
        {
            search.IsSearchEnable = false;
            DataGridSerach();
        }

        private void RadioButton_Click_All(object sender, RoutedEventArgs e)
        {
            // Clearing IsSearchEnable to null makes SearchPredicate skip the state test and keep
            // running and paused plans alike.
            search.PlatformType = EPlatform.Unknow;
            search.IsSearchEnable = null;
            DataGridSerach();
        }

        private void DownloadSingle_Loaded(object sender, RoutedEventArgs e)
        {
            //数据请求
            System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback(LoadPlans), _AccountId);
        }

        private void LoadPlans(object accountId)
        {
            try
            {
                // Disables the search panel and shows both loading labels until a later Loading
                // call.
                Loading(true);

                var ret = QuaveNor.SEM.Plan.SimpleList(AuthHelper.GetAuth((long)accountId), new QuaveNor.SEM.Model.PlanList());
                if (ret.Status != EStatus.Success)//出现错误
                {
                    // The two-argument Loading overload hides Label_Loading and sets the message,
                    // but it leaves Panel_Search and the visibility of Label_Loading_Content
                    // unchanged, so after Loading(true) the message appears with the search panel
                    // still disabled.
                    Loading(false, Prilarix.Language.请求推广计划数据出错);
                    return;
                }

                if (ret.Datas == null)
                {
                    Loading(false, Prilarix.Language.返回计划数据为空);
                    return;
                }

                // PlanCount is set before the loop, so it equals the number of rows added to
                // _Plans.
                PlanCount = ret.Datas.Length;

                foreach (var plan in ret.Datas)
                {
                    // A plan whose Pause is null counts as running. Each row starts selected
                    // (ProSelected = true).
                    DownloadViewModel viewModel = new DownloadViewModel()
                    {
                        ID = plan.PlanId,
                        Name = plan.PlanName,
                        Pause = plan.Pause.HasValue ? plan.Pause.Value ? true : false : false,
                        Platform = (int)EPlatform.Baidu,
                        AccId = _AccountId,
                        ProSelected = true,
                        VOnlineStatus = plan.Pause.HasValue && plan.Pause.Value ? Prilarix.Language.暂停 : Prilarix.Language.运行中
                    };
                    _Plans.Add(viewModel);
                }

                // With zero plans ItemsSource is never assigned, so FillData later gets a null
                // view and builds the account-level download.
                if (PlanCount == 0)
                {
                    Loading(false, Prilarix.Language.未找到计划数据);
                    return;
                }

                // Grid binding and selection must happen on the UI thread, so they are marshalled
                // there after the worker has filled _Plans.
                InvokeHelper.BeginInvoke(() =>
                {
                    DataGrid_Plan.ItemsSource = _Plans;
                    DataGrid_Plan.SetSelectedAll();
                    Loading(false);
                }, null, true);
            }
            catch (Exception ex)
            {
                Logger.Ins.Error(Prilarix.Language.请求推广计划数据出错, ex);
                // The exception text is shown to the user in the loading label.
                Loading(false, ex.Message);
            }
        }

        /// <summary>
        /// 数据过滤
        /// </summary>
        private void DataGridSerach()
        {
            try
            {
                var view = (ListCollectionView)CollectionViewSource.GetDefaultView(DataGrid_Plan.ItemsSource);
                // Setting Filter makes the view re-run SearchPredicate over every plan with the
                // current search state.
                view.Filter = null;
                view.Filter = SearchPredicate;
            }
            catch (Exception ex)
            {
                Logger.Ins.Error(Prilarix.Language.账户数据_排序出错, ex);
            }
        }

        /// <summary>
        /// 过滤条件
        /// </summary>
        private bool SearchPredicate(object obj)
        {
            DownloadViewModel plan = obj as DownloadViewModel;
            // IsSearchEnable true keeps only running plans, false keeps only paused plans, and
            // null keeps both. The name test is then a case-sensitive Contains, for example
            // "Brand" matches "Brand_A" but not "brand_a".
            if (search.IsSearchEnable.HasValue)
            {
                if (search.IsSearchEnable == true && plan.Pause) return false;
                if (search.IsSearchEnable == false && !plan.Pause) return false;
            }
            return string.IsNullOrEmpty(search.SearchText) || plan.Name.Contains(search.SearchText);
        }


        /// <summary>
        /// 加载中显示方法
        /// </summary>
        private void Loading(bool loading)
        {
            try
            {
                // Marshalled to the UI thread because LoadPlans calls this from the thread pool.
                InvokeHelper.BeginInvoke(() =>
                {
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
                }, null, true);
            }
            catch (Exception ex)
            {
                Logger.Ins.Error(Prilarix.Language.加载中显示方法出错, ex);
            }
        }

        /// <summary>
        /// 加载中显示方法
        /// </summary>
        private void Loading(bool loading, string message)
        {
            InvokeHelper.BeginInvoke(() =>
            {
                Label_Loading.Visibility = loading ? Visibility.Visible : Visibility.Collapsed;
                Label_Loading_Content.Content = message;
            }, null, true);
        }

        /// <summary>
        /// 返回数据
        /// </summary>
        private DownloadPara FillData()
        {
            try
            {
                // GetDefaultView returns null when ItemsSource was never set. Enumerating the view
                // yields only rows that pass the current filter, so selected plans hidden by the
                // search are left out.
                ListCollectionView cv = (ListCollectionView)CollectionViewSource.GetDefaultView(DataGrid_Plan.ItemsSource);

                DownloadPara data = new DownloadPara();

                List<DownloadViewModel> list = new List<DownloadViewModel>();
                // The single field name "all" is passed as the field list wherever a level is
                // downloaded in full.
                string[] datafields = new string[] { "all" };
                if (cv != null)
                foreach (object item in cv)
                {
                    DownloadViewModel plan = item as DownloadViewModel;
                    if (plan.ProSelected)
                    {
                        list.Add(plan);
                    }
                }
                // ListCollectionView.Count counts only filtered rows, so this branch also runs
                // when plans exist but the search hides them all. It downloads only account and
                // segment fields, leaves the plan-level lists null and does not set DelLocalData.
                if (cv == null || cv.Count == 0)
                {
                    data.AccID = _AccountId;
                    data.AccName = Label_Name.Content.ToString();

                    data.accountFields = datafields;
                    data.campaignFields = null;
                    data.adgroupFields = null;
                    data.keywordFields = null;
                    data.creativeFields = null;
                    data.segmentFields = datafields;

                    data.DownRecommendCenter = checkBox_RecommendCenter.IsChecked.Value;
                    data.DownImage = checkBox_Image.IsChecked.Value;
                    return data;
                }
                // Visible rows exist but none is ticked, so there is nothing to download and null
                // is returned.
                if (list.Count == 0) return null;

                data.AccID = _AccountId;
                data.AccName = Label_Name.Content.ToString();
                // For example, with 10 plans loaded and all 10 visible and ticked, ItemIds is
                // null. With 3 ticked, ItemIds holds those 3 plan ids.
                if (list.Count == PlanCount) ///全选
                {
                    data.ItemIds = null;
                }
                else
                {
                    data.ItemIds = (from p in list select p.ID).ToArray();
                }
                data.accountFields = datafields;
                data.campaignFields = datafields;
                data.adgroupFields = datafields;
                data.keywordFields = datafields;
                data.creativeFields = datafields;
                // IsChecked.Value is read directly, so a checkbox with no value throws here and
                // the catch returns null.
                data.DelLocalData = checkBox_ClearOther.IsChecked.Value;
                data.DownRecommendCenter = checkBox_RecommendCenter.IsChecked.Value;
                data.DownImage = checkBox_Image.IsChecked.Value;
                data.FilterPlan = false;
                return data;
            }
            catch (Exception ex)
            {
                Logger.Ins.Error(Prilarix.Language.封装下载选项数据出错, ex);
                return null;
            }
        }

        /// <summary>
        /// 设置数据
        /// </summary>
        public void SetValue(DownloadPara data)
        {

        }
    }
}
