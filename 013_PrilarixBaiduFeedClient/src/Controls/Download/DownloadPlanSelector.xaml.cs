/*
 * Lets the user pick which plans of one account to download, then starts the download. The
 * constructor resolves the account from the combined ID, shows its name, ID and platform image,
 * and wires the handlers. On Loaded, a pool thread fetches the account's plans, keeps the ones
 * DataStatementManager.CanRead allows as pre-selected rows in _Items, and binds them to the grid
 * on the UI thread. Search text and the radio buttons update _SearchM and re-filter the grid's
 * default view; the same rules are applied again when the user confirms. Confirming builds one
 * DownloadPara, full or incremental by the chosen radio button, closes this window and shows
 * DownloadWorker modally over the main window.
 */
using Prilarix.Baidu.Feed.Bll;
using Prilarix.Baidu.Feed.Client.Common;
using Prilarix.Baidu.Feed.Client.Common.DataSope;
using Prilarix.Baidu.Feed.Client.Controls.Windows;
using Prilarix.Baidu.Feed.Model;
using Prilarix.Control;
using Prilarix.Data;
using QuaveNor;
using static QuaveNor.Account;
// User is in Prilarix.Data and QuaveNor: the download clear flag is asked of Prilarix.Data's.
using User = Prilarix.Data.User;
// EPlatform is in Prilarix.Common and in QuaveNor: the accounts' platform is Prilarix.Common's.
using EPlatform = Prilarix.Common.EPlatform;
// The client's accounts (AppConfig.AccountList) are QuaveNor.Ellanix's.
using AccItem = QuaveNor.Ellanix.Account.AccItem;
using DownLoadItem = QuaveNor.Model.DownLoadItem;
using PlanSimpleInfo = QuaveNor.Model.PlanSimpleInfo;
// The message box and the data permission the screen asks are the built ones.
using MessageNotifier = Prilarix.Control.JwMessageBox;
using DataStatementManager = QuaveNor.Ellanix.DataStatementManager;
using Logging;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace Prilarix.Baidu.Feed.Client.Controls.Download
{
    // The feed SDK's plan calls (008), not the Controls.Plan namespace.
    using Plan = QuaveNor.Baidu.Feed.Plan;

    /// <summary>
    /// DownloadPlanSelector.xaml 的交互逻辑
    /// </summary>
    public partial class DownloadPlanSelector : UserControl
    {
        /// <summary>
        /// Combined platform-and-account ID as passed to the constructor; BAccount.PlatAccIdPrase
        /// splits it into the platform number and the account ID.
        /// </summary>
        long _AccID;
        /// <summary>
        /// Account found in AppConfig.AccountList; every handler wired in GetAccInfo reads it, so
        /// it must be set before any of them runs.
        /// </summary>
        AccItem _AccItem;
        /// <summary>
        /// Gets the same rows as _Items while plans load, and is only used to tell whether any
        /// readable plan was found.
        /// </summary>
        List<DownloadViewModel> _Selected;
        /// <summary>
        /// Rows bound to DataGrid_Plan, filled on the pool thread before the grid is bound;
        /// ProSelected on each row is what confirmation reads.
        /// </summary>
        ObservableCollection<DownloadViewModel> _Items;
        /// <summary>
        /// Current filter state: search text plus the enabled-only flag, shared by DoFilter and
        /// IsDownloadMatch.
        /// </summary>
        SearchModel _SearchM;
        /// <summary>
        /// Number of plans the service returned, counting plans CanRead rejects, so a full-account
        /// request is only made when every returned plan is readable, selected and matching.
        /// </summary>
        int _PlanCount;

        /// <summary>
        /// Fields are created before InitializeComponent, and the stored clear flag is applied
        /// before Checked and Unchecked are subscribed.
        /// </summary>
        public DownloadPlanSelector(long aID)
        {
            _Selected = new List<DownloadViewModel>();
            _Items = new ObservableCollection<DownloadViewModel>();
            _SearchM = new SearchModel();
            InitializeComponent();
            this._AccID = aID;
            // Set before the handlers are attached, so showing the stored value does not write it
            // back.
            this.checkBox_ClearOther.IsChecked = User.GetDownDataClearFlag();
            // Checked and Unchecked share one handler, which stores whatever state the box now
            // has.
            this.checkBox_ClearOther.Checked += new RoutedEventHandler(checkBox_ClearOther_Checked);
            this.checkBox_ClearOther.Unchecked += new RoutedEventHandler(checkBox_ClearOther_Checked);
            //获取账户信息
            this.GetAccInfo();
        }
        /// <summary>
        /// 获取账户信息
        /// </summary>
        void GetAccInfo()
        {
            try
            {
                int plat;
                long accID;
                // On a parse failure or an unknown account, the method returns before any handler
                // is attached, so Loaded never fetches plans and the buttons do nothing.
                if (!BAccount.PlatAccIdPrase(_AccID, out plat, out accID))
                {
                    return;
                }
                // Both the account ID and the platform must match: the same account ID on two
                // platforms gives two different entries.
                AccItem accItem = AppConfig.AccountList.Find(m => m.Aid == accID && (int)m.Plat == plat);
                if (accItem == null)
                {
                    return;
                }
                _AccItem = accItem;
                this.DisplayAcc();
                // Plans are fetched on Loaded rather than here, so the fetch starts once the
                // control is in the visual tree.
                this.Loaded += new RoutedEventHandler(DownloadPlanSelector_Loaded);
                this.RadioButton_All.Click += new RoutedEventHandler(RadioButton_All_Click);
                this.RadioButton_EnablePlans.Click += new RoutedEventHandler(RadioButton_EnablePlans_Click);
                this.RadioButton_DataAll.Checked += new RoutedEventHandler(RadioButton_DataAll_Checked);
                this.RadioButton_UpdateQuality.Checked += new RoutedEventHandler(RadioButton_UpdateQuality_Checked);
                this.TextBox_SearchAccountPlan.TextChanged += new TextChangedEventHandler(txt_Search_TextChanged);
                this.Button_Sure.Click += new RoutedEventHandler(Button_Sure_Click);
                this.Button_Cancel.Click += new RoutedEventHandler(Button_Cancel_Click);
                this.DataGrid_Plan.Sorting += new DataGridSortingEventHandler(DataGrid_Plan_Sorting);
            }
            catch (Exception ex)
            {
                ExportLog.ErrorLog.Error(Tip.DataInitExce, ex);
            }
        }

        void DataGrid_Plan_Sorting(object sender, DataGridSortingEventArgs e)
        {
            try
            {
                // The cast holds because a default view over an ObservableCollection is a
                // ListCollectionView.
                ListCollectionView lcv = (ListCollectionView)System.Windows.Data.CollectionViewSource.GetDefaultView(this.DataGrid_Plan.ItemsSource);
                // Clearing first keeps a single sort column: sorting by Name after Status drops
                // the Status sort.
                lcv.SortDescriptions.Clear();
                lcv.SortDescriptions.Add(new SortDescription() { Direction = e.Column.SortDirection.Value, PropertyName = e.Column.SortMemberPath});
            }
            catch (Exception ex)
            {
                ExportLog.ErrorLog.Error(Tip.ActionExce, ex);
            }
        }


        void checkBox_ClearOther_Checked(object sender, RoutedEventArgs e)
        {
            // A three-state box can report null, and null is stored as false.
            if (checkBox_ClearOther.IsChecked.HasValue)
            {
                User.SetDownDataClearFlag(checkBox_ClearOther.IsChecked.Value);
            }
            else
            {
                User.SetDownDataClearFlag(false);
            }
        }
        void RadioButton_UpdateQuality_Checked(object sender, RoutedEventArgs e)
        {
            // Incremental download ignores the clear option (GetUpdateDownSetting always sends
            // false), so the box is hidden; Hidden keeps its layout space.
            this.checkBox_ClearOther.Visibility = Visibility.Hidden;
        }
        #region UI显示/隐藏方法
        void RadioButton_DataAll_Checked(object sender, RoutedEventArgs e)
        {
            this.checkBox_ClearOther.Visibility = Visibility.Visible;
        }
        #endregion
        #region 事件方法
        /// <summary>
        /// Closes whatever window hosts this control, without starting anything.
        /// </summary>
        void Button_Cancel_Click(object sender, RoutedEventArgs e)
        {
            Window.GetWindow(this).Close();
        }

        void Button_Sure_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                //过滤出选中的计划
                List<DownloadViewModel> list = this._Items.ToList().FindAll(m => m.ProSelected);
                // No row ticked at all gives the same notice as the filtered-empty case below.
                if (list == null || list.Count == 0)
                {
                    MessageNotifier.Show(Tip.DownloadPlanNotice, Tip.MessageBoxCaption);
                    return;
                }
                // Empty or null when the ticked rows are all hidden by the current filter, or when
                // building the settings throws.
                List<DownloadPara> downloadItemList = this.GetDownPlansSetting();
                if (downloadItemList == null || downloadItemList.Count == 0)
                {
                    MessageNotifier.Show(Tip.DownloadPlanNotice, Tip.MessageBoxCaption);
                    return;
                }
                // This window closes before ShowDialog, so only the worker window stays open,
                // owned by the main window.
                Window.GetWindow(this).Close();
                var workWin = DownloadWorker.GetInstance(downloadItemList,false);
                workWin.Owner = Application.Current.MainWindow;
                workWin.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                workWin.ShowDialog();
            }
            catch (Exception ex)
            {
                ExportLog.ErrorLog.Error(Tip.DownloadInitExce, ex);
            }
        }
        /// <summary>
        /// 实时搜索
        /// </summary>
        void txt_Search_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                // Trimmed, so a search of only spaces counts as empty and shows every row.
                this._SearchM.SearchText = this.TextBox_SearchAccountPlan.Text.Trim();
                // Runs on each keystroke; it re-filters the existing rows without fetching again.
                DoSearch();
            }
            catch (Exception ex)
            {
                ExportLog.ErrorLog.Error(Tip.SearchTextExce, ex);
            }
        }

        void RadioButton_EnablePlans_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Only sets the flag; the search text is kept, so both conditions filter together.
                this._SearchM.IsSearchEnable = true;
                DoSearch();
            }
            catch (Exception ex)
            {
                ExportLog.ErrorLog.Error(Tip.StatusClick, ex);
            }
        }
        void RadioButton_All_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Resets the platform to 全部 and clears the enabled-only flag; the search text
                // still applies.
                this._SearchM.PlatformType = EPlatform.全部;
                this._SearchM.IsSearchEnable = false;
                DoSearch();
            }
            catch (Exception ex)
            {
                ExportLog.ErrorLog.Error(Tip.StatusClick, ex);
            }
        }

        void DownloadPlanSelector_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // The plan request runs on a pool thread so the UI stays responsive;
                // GetAccPlanInfos marshals its UI changes back itself.
                ThreadPool.QueueUserWorkItem(GetAccPlanInfos, null);
            }
            catch (Exception ex)
            {
                ExportLog.ErrorLog.Error(Tip.ActionExce, ex);
            }
        }
        #endregion
        #region 具体的实现方法
        /// <summary>
        /// 获取账户下的计划列表
        /// </summary>
        void GetAccPlanInfos(object o)
        {
            // Filled by the out parameter of Plan.SimpleInfo; the returned ResultModel is only
            // used for its status.
            PlanSimpleInfo[] sArr = null;
            try
            {
                // Queued to the UI thread: disables the search panel and shows the loading labels
                // until DisplayData hides them.
                this.SetLoadingValue(true);
                ResultModel<PlanSimpleInfo[]> r = Plan.SimpleInfo((int)_AccItem.Plat, _AccItem.Aid, out sArr);
                // Any status other than 失败 is accepted, provided at least one plan came back.
                if (r.status != Data.Status.失败 && sArr != null && sArr.Length > 0)
                {
                    // Counted before the CanRead check, so rejected plans still count; with 5
                    // plans and 1 rejected, _PlanCount is 5 while at most 4 rows exist.
                    _PlanCount = sArr.Length;
                    for (int i = 0; i < sArr.Length; i++)
                    {
                        // Plans CanRead rejects get no row and can never be downloaded from this
                        // screen.
                        if (DataStatementManager.CanRead((QuaveNor.EPlatform)this._AccItem.Plat, this._AccItem.Aid, sArr[i].planId))
                        {
                            DownloadViewModel downModel = new DownloadViewModel();
                            downModel.ID = sArr[i].planId;
                            downModel.Platform = (int)this._AccItem.Plat;
                            downModel.Name = sArr[i].planName;
                            downModel.VOnlineStatus = sArr[i].status;
                            if (_AccItem.Plat == EPlatform.百度)
                            {
                                // For EPlatform.百度 the status text comes from the pause flag
                                // instead of the service's status field.
                                downModel.VOnlineStatus = this.GetBaiduOnlineStatus(sArr[i].pause);
                            }
                            downModel.ProSelected = true;
                            // Null counts as paused, the same as GetBaiduOnlineStatus, so the
                            // enabled-only filter hides rows whose pause flag is true or null.
                            downModel.Pause = sArr[i].pause != false;
                            // Rows are added off the UI thread; this works because the grid is not
                            // bound to _Items until DisplayData runs.
                            _Selected.Add(downModel);
                            _Items.Add(downModel);
                        }
                    }
                    // Plans came back but CanRead rejected every one, so the grid is never bound.
                    if (_Selected.Count == 0)
                    {
                        // Hides the loading label and shows the message in the content label; the
                        // search panel stays disabled from SetLoadingValue(true).
                        DisplayList(false, Tip.DownloadNoPlan);
                    }
                    else
                    {
                        //绑定数据
                        InvokeHelper.BeginInvoke(DisplayData);
                    }
                }
                else
                {
                    // A failed status, a null array and an empty array all show the same no-plan
                    // message.
                    DisplayList(false, Tip.DownloadNoPlan);
                }
            }
            catch (Exception ex)
            {
                ExportLog.ErrorLog.Error(Tip.DataInitExce, ex);
                DisplayList(false, ex.Message);
            }
        }
        /// <summary>
        /// 执行搜索
        /// </summary>
        void DoSearch()
        {
            try
            {
                // Uses the same default view as the sort handler, so sorting and filtering apply
                // together.
                ListCollectionView lcv = (ListCollectionView)System.Windows.Data.CollectionViewSource.GetDefaultView(this.DataGrid_Plan.ItemsSource);
                // Assigning Filter makes the view re-check every row, even though the predicate is
                // the same each time; DoFilter reads _SearchM at that moment.
                lcv.Filter = new Predicate<object>(this.DoFilter);
            }
            catch (Exception ex)
            {
                ExportLog.ErrorLog.Error(Tip.ActionExce, ex);
            }
        }

        /// <summary>
        /// 获取计划百度不同的显示状态
        /// </summary>
        /// <param name="flag"></param>
        /// <returns></returns>
        string GetBaiduOnlineStatus(bool? flag)
        {
            // Only an explicit false means active: false gives "有效", while true and null both give
            // "暂停".
            if (flag == false)
            {
                return "有效";
            }
            return "暂停";
        }
        /// <summary>
        /// 是否显示加载动画和提示文本信息
        /// </summary>
        void SetLoadingValue(bool aValue)
        {
            try
            {
                // Queued to the UI thread because GetAccPlanInfos calls this from a pool thread.
                InvokeHelper.BeginInvoke(() =>
                    {
                        // The search panel is disabled while loading, so no filter can run before
                        // the grid has a source.
                        this.Panel_Search.IsEnabled = !aValue;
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
                    });
            }
            catch (Exception ex)
            {
                ExportLog.ErrorLog.Error(Tip.ActionExce, ex);
            }
        }

        /// <summary>
        /// Used for the no-plan and error cases; it changes the message text but not the search
        /// panel's enabled state.
        /// </summary>
        void DisplayList(bool loading, string message)
        {
            InvokeHelper.BeginInvoke(() => 
                {
                    // Only Label_Loading is toggled; Label_Loading_Content keeps its current
                    // visibility so the message stays readable.
                    this.Label_Loading.Visibility = loading ? Visibility.Visible : Visibility.Collapsed;
                    this.Label_Loading_Content.Content = message;
                });
        }
        /// <summary>
        /// 显示选择的账户信息
        /// </summary>
        void DisplayAcc()
        {
            try
            {
                this.Label_Name.Content = _AccItem.AName;
                this.Label_ID.Content = _AccItem.Aid.ToString();
                // Only these four platforms set an image; for any other value PlatImage keeps its
                // XAML source.
                switch (_AccItem.Plat)
                {
                    case EPlatform.Google:
                        this.PlatImage.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("../Images/plat_g.png", UriKind.RelativeOrAbsolute));
                        break;
                    case EPlatform.百度:
                        this.PlatImage.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("../Images/plat_b.png", UriKind.RelativeOrAbsolute));
                        break;
                    case EPlatform.搜狗:
                        this.PlatImage.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("../Images/plat_s.png", UriKind.RelativeOrAbsolute));
                        break;
                    case EPlatform.腾讯:
                        this.PlatImage.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("../Images/plat_t.png", UriKind.RelativeOrAbsolute));
                        break;
                }
            }
            catch (Exception ex)
            {
                ExportLog.ErrorLog.Error(Tip.ActionExce, ex);
            }
        }
        /// <summary>
        /// 显示数据
        /// </summary>
        void DisplayData()
        {
            // Runs on the UI thread through InvokeHelper.BeginInvoke and binds the rows, all of
            // which are already ProSelected.
            this.DataGrid_Plan.ItemsSource = this._Items;
            DataGrid_Plan.SetSelectedAll();
            // Queues another UI-thread call, so the loading labels hide after this binding step.
            this.SetLoadingValue(false);
        }
        /// <summary>
        /// 过滤数据事件
        /// </summary>
        bool DoFilter(object obj)
        {
            DownloadViewModel model = obj as DownloadViewModel;
            // Same rules as IsDownloadMatch, but without the null check, since the view only holds
            // DownloadViewModel rows.
            if (this._SearchM.IsSearchEnable == true && model.Pause)
            {
                return false;
            }
            // Contains is case-sensitive: the search "Ab" matches "xAby" but not "abc".
            return string.IsNullOrEmpty(this._SearchM.SearchText) ||
                        model.Name.Contains(this._SearchM.SearchText);
        }
        /// <summary>
        /// 判断计划是否符合当前筛选条件
        /// </summary>
        bool IsDownloadMatch(DownloadViewModel model)
        {
            // Repeats the grid filter so confirmation skips ticked rows the current filter hides;
            // an exception counts as no match.
            try
            {
                if (model == null)
                {
                    return false;
                }
                if (this._SearchM.IsSearchEnable == true && model.Pause)
                {
                    return false;
                }
                if (!string.IsNullOrEmpty(this._SearchM.SearchText))
                {
                    return model.Name.Contains(this._SearchM.SearchText);
                }
                return true;
            }
            catch (Exception ex)
            {
                ExportLog.ErrorLog.Error(Tip.ActionExce, ex);
                return false;
            }
        }
        /// <summary>
        /// 获取计划设置信息
        /// </summary>
        List<DownloadPara> GetDownPlansSetting()
        {
            List<DownloadPara> downloadItemList = new List<DownloadPara>();
            try
            {
                // Full download when RadioButton_DataAll is checked; anything else, including
                // neither, is incremental.
                if (this.RadioButton_DataAll.IsChecked == true)
                {
                    downloadItemList = GetAllDownSetting();
                }
                else
                {
                    downloadItemList = GetUpdateDownSetting();
                }
            }
            catch (Exception ex)
            {
                ExportLog.ErrorLog.Error(Tip.DataInitExce, ex);
            }
            return downloadItemList;
        }
        /// <summary>
        /// 获取全量下载的配置信息
        /// </summary>
        List<DownloadPara> GetAllDownSetting()
        {
            try
            {
                List<DownloadPara> downloadItemList = new List<DownloadPara>();
                DownloadPara downPara = new DownloadPara();
                downPara.AccID = _AccItem.Aid;
                downPara.AccName = _AccItem.AName;
                // DownloadPara.Platform is the feed download's own: the account's platform is not set.
                downPara.DownloadItem = new DownLoadItem();
                //获取选中的计划ID
                List<DownloadViewModel> selectedPlans = this._Items.ToList().FindAll(m => m.ProSelected);
                // Confirmation has already checked that something is ticked; if nothing were,
                // planIds would keep DownLoadItem's default.
                if (selectedPlans != null && selectedPlans.Count > 0)
                {
                    List<DownloadViewModel> list = new List<DownloadViewModel>();
                    // Rows ticked but hidden by the search or the enabled-only filter are left out
                    // here.
                    foreach (var item in selectedPlans)
                    {
                        if (this.IsDownloadMatch(item))
                        {
                            list.Add(item);
                        }
                    }
                    // Null tells Button_Sure_Click to show the no-plan notice, since every ticked
                    // row is filtered out.
                    if (list.Count == 0)
                    {
                        return null;
                    }
                    // Example: 5 plans returned, all readable, ticked and matching gives 5 == 5
                    // and null instead of IDs; untick one and the 4 IDs are sent.
                    if (list.Count == this._PlanCount)
                    {
                        downPara.DownloadItem.planIds = null;
                    }
                    else
                    {
                        downPara.DownloadItem.planIds = list.Select(m => m.ID).ToArray();
                    }
                }
                // Only full download uses the clear box.
                downPara.DownloadItem.delLocalData = this.checkBox_ClearOther.IsChecked.Value;
                downPara.FilterPlan = false;
                downloadItemList.Add(downPara);
                return downloadItemList;
            }
            catch (Exception ex)
            {
                ExportLog.ErrorLog.Error(ex);
                return null;
            }
        }
        /// <summary>
        /// 获取账户的增量配置信息
        /// </summary>
        List<DownloadPara> GetUpdateDownSetting()
        {
            try
            {
                List<DownloadPara> downloadItemList = new List<DownloadPara>();
                DownloadPara downPara = new DownloadPara();
                downPara.AccID = _AccItem.Aid;
                downPara.AccName = _AccItem.AName;
                // DownloadPara.Platform is the feed download's own: the account's platform is not set.
                downPara.DownloadItem = new DownLoadItem();
                //获取选中的计划ID
                List<DownloadViewModel> selectedPlans = this._Items.ToList().FindAll(m => m.ProSelected);
                // Same selection and plan-ID rules as GetAllDownSetting; the only difference is
                // delLocalData.
                if (selectedPlans != null && selectedPlans.Count > 0)
                {
                    List<DownloadViewModel> list = new List<DownloadViewModel>();
                    foreach (var item in selectedPlans)
                    {
                        if (this.IsDownloadMatch(item))
                        {
                            list.Add(item);
                        }
                    }
                    if (list.Count == 0)
                    {
                        return null;
                    }
                    // The same count rule as full download: null only when the matching rows equal
                    // every returned plan.
                    if (list.Count == this._PlanCount)
                    {
                        downPara.DownloadItem.planIds = null;
                    }
                    else
                    {
                        downPara.DownloadItem.planIds = list.Select(m => m.ID).ToArray();
                    }
                }
                // Fixed at false whatever the hidden checkbox holds, so an incremental download
                // never asks to clear local data.
                downPara.DownloadItem.delLocalData = false;
                downPara.FilterPlan = false;
                downloadItemList.Add(downPara);
                return downloadItemList;
            }
            catch (Exception ex)
            {
                ExportLog.ErrorLog.Error(ex);
                return null;
            }
        }
        #endregion
    }
}
