/*
 * A popup that lists the accounts whose packed ids it was given and, on confirm, queues one Baidu
 * Feed account download for each selected row. When the control loads, a pool thread turns each id
 * into a DownloadViewModel and then binds the rows to DataGrid_Account on the UI thread. The
 * search text and the platform button write into SearModel and reapply the grid's view filter.
 * Confirming runs ResultFilter, then GetValue, then GetDownloadPara: it checks the shared
 * DownAccountPool first, then starts each download and registers its progress with the pool and
 * the history list. The clear-data checkbox is persisted through the DataManager flag and copied
 * into each download parameter.
 */
using Prilarix.Baidu.Feed.Bll;
using Prilarix.Baidu.Feed.Model;
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Control;
using Prilarix.Data.V3.Ellanix;
using QuaveNor;
using QuaveNor.Ellanix;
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
// The task list the download screens hand their progresses to (AddTask, OpenHistoryTasks), not the Data.V3 table of that name.
using HistoryTask = QuaveNor.Ellanix.V4.HistoryTask;
// EPlatform is in Prilarix.Common and in QuaveNor: the screens name the Prilarix.Common one.
using EPlatform = Prilarix.Common.EPlatform;
// Auth is in QuaveNor and QuaveNor.Ellanix: the download takes QuaveNor's (GetAuth by Prilarix.Common.EPlatform, as DownloadManager.DownloadAccount expects).
using Auth = QuaveNor.Auth;
// DataManager is in QuaveNor, Prilarix.Baidu.Feed.Bll and Prilarix.Data.V3.Ellanix: the clear-flag calls are the Ellanix DataMethods'.
using DataManager = Prilarix.Data.V3.Ellanix.DataManager;
// Account is in QuaveNor and QuaveNor.Ellanix: AppConfig.AccountList holds QuaveNor.Ellanix.Account.AccItem.
using Account = QuaveNor.Ellanix.Account;

namespace Prilarix.Baidu.Feed.Client.Controls.Download
{
    /// <summary>
    /// DownloadMulti.xaml 的交互逻辑
    /// </summary>
    public partial class DownloadMulti : UserControlPopup, IResultFilter<string>
    {
        /// <summary>
        /// Packed platform-and-account ids read by LoadDataExecute, so they must be set by the
        /// constructor before the Loaded event fires.
        /// </summary>
        List<long> _AccountIds;
        /// <summary>
        /// Every loaded row, filtered or not; it is filled on a worker thread before it is bound,
        /// so those Adds raise no change notifications to a bound grid.
        /// </summary>
        ObservableCollection<DownloadViewModel> PlanDownModels = new ObservableCollection<DownloadViewModel>();
        /// <summary>
        /// 查询
        /// </summary>
        private SearchModel SearModel = new SearchModel();
        /// <summary>
        /// The handlers are attached before the stored flag is applied, so a stored true raises
        /// Checked and writes the same value back; a stored false matches the checkbox default and
        /// raises nothing.
        /// </summary>
        public DownloadMulti()
        {
            InitializeComponent();

            Loaded += DownloadMulti_Loaded;
            TextBox_SearchAccountPlan.TextChanged += TextBox_SearchACPlan_TextChanged;
            checkBox_ClearOther.Checked += CheckBox_Clear_Checked;
            checkBox_ClearOther.Unchecked += CheckBox_Clear_Checked;
            DataGrid_Account.Sorting += DataGrid_Account_Sorting;


            checkBox_ClearOther.IsChecked = DataManager.Methods.GetDownDataClearFlagEvent();

            // Opens the history list only when the popup was not cancelled and Result reports
            // Success; OpenHistoryTasks is invoked like a delegate, so it is checked for null
            // first.
            CompletedEvent += (a, b) =>
            {
                if (a == ButtonType.Cancel)
                {
                    return;
                }
                if (Result.State == ResultState.Success)
                {
                    if (HistoryTask.OpenHistoryTasks != null)
                    {
                        HistoryTask.OpenHistoryTasks();
                    }
                }
            };
        }

        /// <summary>
        /// this() runs first and wires all events; the ids are stored afterwards but still before
        /// Loaded can run.
        /// </summary>
        public DownloadMulti(List<long> _accountIds) : this()
        {
            _AccountIds = _accountIds;
        }


        public Result<string> Result { get; set; } = new Result<string>();


        /// <summary>
        /// Confirmation goes through GetValue, so its result decides success or failure.
        /// </summary>
        public override IResult ResultFilter()
        {
            return GetValue();
        }

        /// <summary>
        /// Queues one account download per selected row. If any account already has a running
        /// or pending group in the pool, it fails with a message and queues nothing.
        /// </summary>
        public Result<string> GetValue()
        {
            try
            {
                List<DownloadPara> DownloadParas = GetDownloadPara();
                // A null return from GetDownloadPara (its catch path) is reported the same way as
                // an empty selection.
                if (null == DownloadParas || DownloadParas.Count == 0)
                {
                    return Result.Fail("请先选择任务列表!!\r\n\r\n如果需要下载诊断工具数据请先创建计划.");
                }

                foreach (DownloadPara para in DownloadParas)
                {
                    // The pool is read again for each parameter, so every row is checked against
                    // the pool's current contents.
                    IEnumerable<IProgress> ProgressArray = AppConfig.DownAccountPool.ToArray(0, 20);

                    foreach (IProgress p in ProgressArray)
                    {

                        if (p.Type == ProgressType.Group)
                        {
                            ProgressGroup group = p as ProgressGroup;
                            // Finished, failed or cancelled groups are not treated as blocking,
                            // so an account whose download has ended can be queued again.
                            if (group.State == ProgressState.Running || group.State == ProgressState.PENDING)
                            {
                                // Matches against the Tag that the second loop sets to the account
                                // id, so a group queued by an earlier confirm blocks the same
                                // account.
                                if (para.AccID == group.Tag.ToLong(0))
                                {
                                    // Nothing has been queued yet, as every row is checked
                                    // before the first task starts.
                                    return Result.Fail("账户(" + para.AccName + "," + para.AccID.ToString() + ")已存在下载任务中.请等待已有任务下载完成!!");
                                }
                            }
                        }
                    }
                }

                foreach (DownloadPara para in DownloadParas)
                {
                    List<ProgressGroup> ProgressList = new List<ProgressGroup>();

                    //当前载进度

                    ProgressGroup newProgress = new ProgressGroup(EPlatform.BaiduFeed.ToDesc() + " 账户：" + para.AccName);
                    // Storing the account id here is what lets the duplicate check above recognise
                    // this group later.
                    newProgress.Tag = para.AccID;
                    //当前进度的头部,用来保存账户 的信息
                    newProgress.Key = SDKTools.GetProgressKey(EPlatform.BaiduFeed, EProgressKeyFlag.Account, para.AccID);
                    ProgressList.Add(newProgress);

                    // Authorisation is looked up per account with the Search operation before the
                    // download is built.
                    Auth auth = Auth.GetAuth(EPlatform.BaiduFeed, para.AccID, DataOperation.Search);
                    AccountDown action = new AccountDown
                    {
                        Ids = para.ItemIds,
                        DelLocalData = para.DelLocalData
                    };


                    // The download is handed its progress first; adding it to the pool afterwards
                    // is what makes later confirms see it as running or pending.
                    DownloadManager.DownloadAccount(auth, action, newProgress);
                    AppConfig.DownAccountPool.Add(newProgress);
                    HistoryTask.AddTask(newProgress);

                }
                return Result.Success();
            }
            catch (Exception ec)
            {
                BAccount.Log.Error("任务创建失败!", ec);
                return Result.Fail("任务创建失败!!\r\n\r\n(如果诊断工具方案没有找到,可直接点击OK下载账户数据.)");
            }
        }

        public void SetValue(string value)
        {
        }



        List<DownloadPara> GetDownloadPara()
        {
            try
            {

                List<DownloadPara> paras = new List<DownloadPara>();


                // An empty list makes GetValue ask the user to select a task.
                if (null != PlanDownModels && PlanDownModels.Count <= 0)
                {
                    return new List<DownloadPara>();
                }

                // Walks the underlying collection, not the filtered view, so a selected row hidden
                // by the current search is still downloaded.
                foreach (DownloadViewModel item in PlanDownModels)
                {
                    if (item.ProSelected)
                    {
                        DownloadPara para = new DownloadPara
                        {
                            AccID = item.ID,
                            AccName = item.Name,
                            DelLocalData = checkBox_ClearOther.IsChecked == true,
                            FilterPlan = true,
                            ItemIds = null
                        };

                        paras.Add(para);
                    }
                }
                return paras;
            }
            catch (Exception ex)
            {
                BAccount.Log.Error(ex);
                return null;
            }

        }


        /// <summary>
        /// Applies the same platform and text rules as SearchPlatPlanAccountFilter, but any
        /// exception, such as a null Name reaching Contains, is logged and yields false.
        /// </summary>
        private bool IsAccountMatch(DownloadViewModel model)
        {
            try
            {
                // PlatformType All disables the platform test; otherwise the row's int Platform
                // must equal the enum's numeric value.
                if (SearModel.PlatformType != EPlatform.All && model.Platform != (int)SearModel.PlatformType)
                {
                    return false;
                }
                if (!string.IsNullOrEmpty(SearModel.SearchText) && !model.Name.Contains(SearModel.SearchText))
                {
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                BAccount.Log.Error("账户筛选错误", ex);
                return false;
            }
        }


        /// <summary>
        /// Used as the ListCollectionView filter: a row stays visible only if it passes both the
        /// platform test and the text test.
        /// </summary>
        private bool SearchPlatPlanAccountFilter(object obj)
        {
            DownloadViewModel model = (obj as DownloadViewModel);

            if (SearModel.PlatformType != EPlatform.All)
            {
                if (model.Platform != (int)SearModel.PlatformType)
                {
                    return false;
                }
            }


            if (!string.IsNullOrEmpty(SearModel.SearchText))
            {
                // string.Contains is ordinal and case-sensitive, so "abc" does not match a row
                // named "ABC".
                if (!model.Name.Contains(SearModel.SearchText))
                {
                    return false;
                }
            }
            return true;
        }

        #region 界面操作

        /// <summary>
        /// 账户表格排序
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataGrid_Account_Sorting(object sender, DataGridSortingEventArgs e)
        {
            try
            {
                // Replaces every existing sort with a single one for the clicked column; e.Handled
                // is not set, so the grid's own sorting handling still runs afterwards.
                ListCollectionView myData = CollectionViewSource.GetDefaultView(this.DataGrid_Account.ItemsSource) as ListCollectionView;
                myData.SortDescriptions.Clear();
                myData.SortDescriptions.Add(new SortDescription(e.Column.SortMemberPath, e.Column.SortDirection.Value));
            }
            catch (Exception ex)
            {
                BAccount.Log.Error(ex);
            }
        }

        /// <summary>
        /// 清除账户数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CheckBox_Clear_Checked(object sender, RoutedEventArgs e)
        {
            // Checked and Unchecked both come here; an indeterminate (null) state is stored as
            // false.
            if (checkBox_ClearOther.IsChecked.HasValue)
            {
                DataManager.Methods.SetDownDataClearFlagEvent(checkBox_ClearOther.IsChecked.Value);
            }
            else
            {
                DataManager.Methods.SetDownDataClearFlagEvent(false);
            }
        }


        /// <summary>
        /// 文字查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TextBox_SearchACPlan_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                // The text is trimmed, so input made only of spaces becomes empty and disables the
                // text test.
                SearModel.SearchText = TextBox_SearchAccountPlan.Text.Trim();
                RefreshAccountCollectionView();
            }
            catch (Exception ex)
            {
                BAccount.Log.Error(ex);
            }
        }

        private void ButtonSearchPlatform_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Only sets the Baidu platform; nothing in this control sets PlatformType back to
                // All afterwards.
                SearModel.PlatformType = EPlatform.Baidu;
                RefreshAccountCollectionView();
            }
            catch (Exception ex)
            {
                BAccount.Log.Error(ex);
            }

        }
        #endregion

        #region 页面路由


        private void DownloadMulti_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // Loading runs on a pool thread; every UI change it makes is marshalled back
                // through InvokeHelper.
                ThreadPool.QueueUserWorkItem(LoadDataExecute, null);
            }
            catch (Exception ex)
            {
                BAccount.Log.Error("点击加载form,事件错误.", ex);
            }
        }

        /// <summary>
        /// 异步加载账户列表数据
        /// </summary>
        /// <param name="para"></param>
        private void LoadDataExecute(object para)
        {
            try
            {
                // Disables the search panel while the rows are being built, so searches cannot run
                // before the grid is bound.
                SetAccountListLoading(true);

                for (int i = 0; i < this._AccountIds.Count; i++)
                {
                    int plat;
                    long _AccID;
                    // Ids that PlatAccIdPrase cannot split into platform and account id are
                    // skipped and produce no row.
                    if (BAccount.PlatAccIdPrase(_AccountIds[i], out plat, out _AccID))
                    {
                        // The cached account is looked up by both account id and platform, because
                        // the same account number can exist on more than one platform.
                        QuaveNor.Ellanix.Account.AccItem acc = AppConfig.AccountList.Find(a => a.Aid == _AccID && a.Plat == (EPlatform)plat);

                        DownloadViewModel downloadViewModel = new DownloadViewModel();
                        downloadViewModel.ID = _AccID;
                        downloadViewModel.Name = acc.AName;
                        downloadViewModel.Platform = plat;
                        downloadViewModel.VPlatform = "诊断工具";
                        // Rows start unselected; GetDownloadPara only takes rows whose ProSelected
                        // is true.
                        downloadViewModel.ProSelected = false;

                        PlanDownModels.Add(downloadViewModel);
                    }
                }

                InvokeHelper.BeginInvoke(() =>
                {
                    // Binding happens only after the collection is complete, on the UI thread,
                    // which is why the worker thread could fill it.
                    DataGrid_Account.ItemsSource = PlanDownModels;
                    DataGrid_Account.SetSelectedAll();
                    // This queues a second BeginInvoke, so loading is switched off after the
                    // binding and select-all have run.
                    SetAccountListLoading(false);
                });
            }
            catch (Exception ec)
            {
                BAccount.Log.Error("异步加载列表数据错误", ec);
            }
        }

        private void RefreshAccountCollectionView()
        {
            try
            {
                ListCollectionView myData = CollectionViewSource.GetDefaultView(this.DataGrid_Account.ItemsSource) as ListCollectionView;
                // Assigning Filter makes the view re-evaluate every row. Before the rows are
                // bound, GetDefaultView(null) returns null, so this throws and the catch logs it.
                myData.Filter = SearchPlatPlanAccountFilter;
            }
            catch (Exception ec)
            {
                BAccount.Log.Error(ec);
            }
        }

        /// <summary>
        /// 同时隐藏加载与主页面控件
        /// </summary>
        /// <param name="aValue"></param>
        private void SetAccountListLoading(bool aValue)
        {
            try
            {
                // Posting through BeginInvoke lets the worker thread and the UI thread both call
                // this method.
                InvokeHelper.BeginInvoke(() =>
                {
                    Panel_Search.IsEnabled = !aValue;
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
            catch (Exception ec)
            {
                BAccount.Log.Error(ec);
            }
        }


        #endregion


    }

}
