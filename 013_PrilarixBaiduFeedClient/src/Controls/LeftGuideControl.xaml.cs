/*
 * Shows the account tree in the left panel and turns its selection into filters for the rest of
 * the window. Selection changes and search-box edits both rebuild tListSelect through GetSelect
 * and then FilterLeft, and record the time of the change. A 100 ms DispatcherTimer then calls
 * debounceAction once the changes have paused. The "all accounts" checkbox and the tree keep each
 * other in step, with the UpdateSelect and UpdateCount flags preventing each side from feeding
 * back into the other. Download buttons open a single-account or batch dialog for the filtered
 * selection, and ReloadAccountTree builds account nodes with their plan children in parallel.
 */
using Prilarix.Baidu.Feed.Bll;
using Prilarix.Baidu.Feed.Client.Controls.Download;
using Prilarix.Baidu.Feed.Common;
using Prilarix.Baidu.Feed.Model;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data;
using static QuaveNor.Account;
using AccItem = QuaveNor.Ellanix.Account.AccItem;
using LogManager = Prilarix.Baidu.Feed.Client.Log4NetHelper;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    /// LeftGuideControl.xaml 的交互逻辑
    /// </summary>
    public partial class LeftGuideControl : UserControl
    {
        /// <summary>
        /// 选中过滤
        /// </summary>
        private List<MLeftTreeFilter> tListSelect = new List<MLeftTreeFilter>();

        /// <summary>
        /// 更新数据操作
        /// </summary>
        internal Action debounceAction;

        /// <summary>
        /// Account-level nodes, each holding its plan children, that were last handed to the tree.
        /// ReloadAccountTree replaces this list, AppendAccountItems extends it, and
        /// RefreshAccountChildren searches it.
        /// </summary>
        private List<JwTreeViewItemData> ListTreeViewItemData = new List<JwTreeViewItemData>();

        /// <summary>
        /// 左侧列表状态计时器
        /// </summary>
        private System.Windows.Threading.DispatcherTimer LeftTreeTimer;

        /// <summary>
        /// 左侧列表状态延时缓存
        /// </summary>
        private DateTime? LeftTreeTimerBegin = null;

        #region 获取选择列表

        /// <summary>
        /// 获取选择列表
        /// </summary>
        /// <returns></returns>
        internal List<MLeftTreeFilter> GetSelectedFilters()
        {
            // Returns the live list rather than a snapshot. FilterLeft clears and refills this
            // same instance, so a caller that keeps the reference sees later selection changes.
            return this.tListSelect;
        }

        /// <summary>
        /// 获取树形选择数据
        /// </summary>
        /// <returns></returns>
        internal JwTreeViewSelectData GetSelectedTreeData()
        {
            // Unlike GetSelect, this returns the tree's raw selection, without the platform or
            // name filtering.
            return this.LeftTree.Select();
        }

        #endregion 获取选择列表

        #region 初始化

        public LeftGuideControl()
        {
            InitializeComponent();
            LeftTree.IsShowDownloadButton = true;//显示下载按钮
            //左侧列表选择
            this.LeftTree.SelectionTreeViewChanged += this.LeftTree_SelectionTreeViewChanged;
            //列表加载
            this.LeftTree.TreeViewItemsSourceChanged += this.LeftTree_TreeViewItemsSourceChanged;
            //全部下载
            this.Button_DownLoadAll.Click += this.Button_DownLoadAll_Click;
            //下载
            this.LeftTree.DownLoadButtonClick += DownLoadButtonClick;
            // Both handlers return early while UpdateCount is set, so setting IsChecked from the
            // count update does not push select-all or unselect-all back into the tree.
            this.CCheckBox_AllAccount.Checked += this.CCheckBox_AllAccount_Checked;
            this.CCheckBox_AllAccount.Unchecked += this.CCheckBox_AllAccount_Unchecked;
            //点击返回顶部
            this.Button_Top.Click += this.Button_Top_Click;
            // Called once before any data source is set. RefreshAccountChildren calls it again
            // with the same argument after replacing child nodes.
            this.LeftTree.DataSourceLoading(50);
            //搜索框
            this.TextBox_SearchAccountPlan.TextChanged += TextBox_SearchAccountPlan_TextChanged;

            //计时器定义
            this.LeftTreeTimer = new System.Windows.Threading.DispatcherTimer();
            // Ticks every 100 ms, and the tick handler waits until more than 200 ms have passed
            // since the last change. The notification therefore arrives somewhere between just
            // over 200 ms and roughly 300 ms after the last change, depending on where the ticks
            // fall.
            this.LeftTreeTimer.Interval = new TimeSpan(0, 0, 0, 0, 100);
            this.LeftTreeTimer.Tick += this.LeftTreeTimer_Tick;
            //开始启动
            this.LeftTreeTimer.Start();
        }

        /// <summary>
        /// 单击下载按钮
        /// </summary>
        /// <param name="item"></param>
        private void DownLoadButtonClick(JwTreeViewItem item)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.LeftClick, 1001000L, "", "single");
                // Uses the clicked node's Id directly. The batch button instead passes ids that
                // GetSelect has already parsed as combined platform/account ids.
                DownloadSingle tSingle = new DownloadSingle(item.Id);
                ShellWindow.PopupShowDialog("创意报表下载", tSingle, Application.Current.MainWindow);
            }
            catch (Exception ex)
            {
                LogManager.Log.Error("下载异常", ex);
            }
        }

        private void LeftTreeTimer_Tick(object sender, EventArgs e)
        {
            // Null means no change is pending. Only the selection and search handlers set this
            // value, so idle ticks cost only this check.
            if (this.LeftTreeTimerBegin != null)
            {
                try
                {
                    // Example: a change at t=0 with ticks at 100 and 200 is not yet past 200 ms,
                    // so the call fires on the tick near 300. Each new change restamps the time
                    // and pushes the call later.
                    if ((DateTime.Now - this.LeftTreeTimerBegin.Value).TotalMilliseconds > 200.0)
                    {
                        //通知外部更新
                        debounceAction?.Invoke();
                        // Cleared only after a successful invoke, so a burst of changes produces a
                        // single call. If debounceAction throws, this line is skipped and the next
                        // tick retries.
                        this.LeftTreeTimerBegin = null;
                    }
                }
                catch (Exception ex)
                {
                    LogManager.Log.Error("延时触发失败", ex);
                }
            }
        }

        /// <summary>
        /// 单击返回顶部
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Top_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.LeftClick, 1007000L, "top", "");
                // Guards against an empty tree, where Items[0] would not exist.
                if (this.LeftTree.Items != null && this.LeftTree.Items.Count > 0)
                    this.LeftTree.ScrollIntoView(this.LeftTree.Items[0]);
            }
            catch (Exception ex)
            {
                LogManager.Log.Error("下载异常", ex);
            }
        }

        /// <summary>
        /// 左侧树形菜单全选按钮UnChecked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CCheckBox_AllAccount_Unchecked(object sender, RoutedEventArgs e)
        {
            try
            {
                // UpdateCount is set only while LeftTree_TreeViewItemsSourceChanged writes
                // IsChecked. A programmatic false therefore does not clear the user's partial
                // selection.
                if (this.UpdateCount)
                    return;
                // While UpdateSelect is true, the count handler updates only the label text and
                // leaves IsChecked alone.
                this.UpdateSelect = true;
                this.LeftTree.SetUnSelectAll();
                this.UpdateSelect = false;
            }
            catch (Exception ex)
            {
                LogManager.Log.Error("左侧树形菜单全选设为0出错", ex);
            }
        }

        /// <summary>
        /// 左侧树形菜单全选按钮Checked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CCheckBox_AllAccount_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                if (this.UpdateCount)
                    return;
                this.UpdateSelect = true;
                this.LeftTree.SetSelectAll();
                this.UpdateSelect = false;
            }
            catch (Exception ex)
            {
                LogManager.Log.Error("左侧树形菜单全选操作出错", ex);
            }
        }

        /// <summary>
        /// 更新左侧账户数
        /// </summary>
        /// <param name="selectedCount"></param>
        /// <param name="allCount"></param>
        private void LeftTree_TreeViewItemsSourceChanged(object sender, int selectedCount, int allCount)
        {
            // Runs through InvokeHelper on the checkbox's dispatcher. The label shows
            // selected/total counts, for example "(3/10)".
            InvokeHelper.BeginInvoke(new Action(delegate ()
            {
                this.CCheckBox_AllAccount.Content = string.Format("全部账户({0}/{1})", selectedCount, allCount);
                if (this.UpdateSelect == false)
                {
                    this.UpdateCount = true;
                    //设置全选选框
                    this.CCheckBox_AllAccount.IsChecked = selectedCount == 0 ? false : selectedCount == allCount ? true : null;
                    this.UpdateCount = false;
                }
            }), this.CCheckBox_AllAccount, true, DispatcherPriority.Normal);
        }

        /// <summary>
        /// 输入框改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TextBox_SearchAccountPlan_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.LeftClick, 2001001L, "search", "");
                // Trimmed, so whitespace-only input becomes an empty NameCondition, which
                // GetSelect treats as no name filter.
                string nameCondition = this.TextBox_SearchAccountPlan.Text.Trim();
                // A new filter object replaces the previous one on every keystroke.
                this.LeftTree.Filter = new JwTreeViewFilter()
                {
                    NameCondition = nameCondition
                };

                // The filter affects which selected accounts GetSelect keeps, so the selection
                // filters are rebuilt here before the debounce timestamp is recorded.
                JwTreeViewSelectData leftSelect = this.LeftTree.Select();

                //左侧更软层级过滤条件
                FilterLeft(this.GetSelect(leftSelect));

                //记录缓存
                this.LeftTreeTimerBegin = DateTime.Now;
            }
            catch (Exception ex)
            {
                LogManager.Log.Error("输入条件变更处理出错", ex);
            }
        }

        /// <summary>
        /// 获取老左侧树形菜单选择
        /// </summary>
        /// <param name="leftSelect"></param>
        private List<JwTreeViewSelectData> GetSelect(JwTreeViewSelectData leftSelect)
        {
            // Only the root's direct children (account nodes) are examined. The result is empty
            // for a null or childless selection. If an exception occurs mid-loop, the entries
            // added so far are still returned.
            List<JwTreeViewSelectData> tSelected = new List<JwTreeViewSelectData>();

            int plat;
            long accId;
            try
            {
                if (leftSelect == null || leftSelect.child == null || leftSelect.child.Count <= 0)
                    return tSelected;

                foreach (JwTreeViewSelectData t in leftSelect.child)
                {
                    // Ids that BAccount.PlatAccIdPrase rejects are skipped, without logging.
                    bool bPlatAccIdPrase = BAccount.PlatAccIdPrase(t.id, out plat, out accId);
                    if (bPlatAccIdPrase == false)
                        continue;
                    if (this.LeftTree.Filter != null)
                    {
                        // A Plat of -1 means no platform restriction.
                        if (this.LeftTree.Filter.Plat != -1 && plat != this.LeftTree.Filter.Plat)
                            continue;
                        if (!string.IsNullOrEmpty(this.LeftTree.Filter.NameCondition))
                        {
                            // Case-insensitive substring match, so the condition "sho" keeps an
                            // account named "Shop". While a condition is set, accounts whose name
                            // lookup returns null or empty are always excluded.
                            string name = BAccount.GetAccountName(plat, accId, true);
                            if (string.IsNullOrEmpty(name)
                                || !name.ToLower().Contains(this.LeftTree.Filter.NameCondition.ToLower())
                                )
                                continue;
                        }
                    }
                    tSelected.Add(t);
                }
            }
            catch (Exception ex)
            {
                LogManager.Log.Error("查询账户列表依据选择出错", ex);
            }
            return tSelected;
        }

        /// <summary>
        /// 左侧批量下载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_DownLoadAll_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Uses the filtered selection, so selected accounts hidden by the search box or
                // platform filter are not downloaded.
                List<JwTreeViewSelectData> tSelects = this.GetSelect(this.LeftTree.Select());
                if (tSelects == null || tSelects.Count <= 0)
                {
                    MessageHelper.ShowConfirm("状态", "请先选择账户", false);
                    return;
                }

                List<long> tIds = tSelects.Select(t => t.id).ToList();

                // Exactly one account opens the single-report dialog, and two or more open the
                // batch dialog. tIds cannot be null here, because Select/ToList always returns a
                // list.
                if (tIds != null && tIds.Count == 1)
                {
                    //点击统计
                    TrackingManager.ClickAsync(ETrackCode.LeftClick, 1001000L, "", "single");
                    DownloadSingle tSingle = new DownloadSingle(tIds[0]);
                    ShellWindow.PopupShowDialog("创意报表下载", tSingle, Application.Current.MainWindow);
                }
                else
                {
                    //点击统计
                    TrackingManager.ClickAsync(ETrackCode.LeftClick, 1001000L, "", "download");
                    DownloadMulti tMulti = new DownloadMulti(tIds);
                    ShellWindow.PopupShowDialog("批量下载", tMulti, Application.Current.MainWindow);
                }
            }
            catch (Exception ex)
            {
                LogManager.Log.Error("全部下载异常", ex);
            }
        }

        /// <summary>
        /// 选择改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LeftTree_SelectionTreeViewChanged(object sender, List<JwTreeViewSelectData> e)
        {
            // The event's list argument is ignored. The selection is re-read from the tree and run
            // through the same filter-and-stamp path as the search box.
            JwTreeViewSelectData tSelected = this.LeftTree.Select();
            //左侧更软层级过滤条件
            this.FilterLeft(this.GetSelect(tSelected));

            //记录缓存
            this.LeftTreeTimerBegin = DateTime.Now;
        }

        #endregion 初始化

        /// <summary>
        /// 获取百度账户列表
        /// </summary>
        /// <param name="a_CallBack"></param>
        internal void ReloadAccountTree(object a_CallBack)
        {
            try
            {
                // The finally block hides the indicator again on every exit, including the early
                // return when there are no accounts.
                this.UpdateLoadingUI(true);

                ListTreeViewItemData.Clear();

                //没有账户，直接回调
                if (AppConfig.AccountList.Count <= 0)
                {
                    // With no accounts, the tree still receives the now-empty list, so any
                    // previous nodes are cleared.
                    this.LeftTree.SetDataSource(ListTreeViewItemData);
                    return;
                }

                //异步处理列表
                Parallel.ForEach(AppConfig.AccountList, a =>
                {
                    try
                    {
                        int tPlat = (int)a.Plat;
                        long tAccId = a.Aid;
                        string tName = a.AName;
                        List<JwTreeViewItemData> tPlans = this.GetAccountChild(tPlat, tAccId);
                        JwTreeViewItemData tModel = new JwTreeViewItemData();
                        // The node Id packs platform and account id together through
                        // BAccount.PlatAccId. This is the form GetSelect, FilterLeft and
                        // GetSelectedAccounts later unpack with PlatAccIdPrase.
                        tModel.Id = BAccount.PlatAccId(tPlat, tAccId);
                        tModel.Plat = (int)a.Plat;
                        tModel.Name = tName;
                        tModel.SetChild(tPlans);
                        lock (ListTreeViewItemData)
                        {
                            ListTreeViewItemData.Add(tModel);
                        }
                    }
                    catch (Exception ex)
                    {
                        LogManager.Log.Error("获取账户管理列表异常：" + MyJson.SerializeObject(a, ""), ex);
                    }
                });

                //赋值
                ListTreeViewItemData = ListTreeViewItemData.OrderBy(t => t.Name).ToList();

                this.LeftTree.SetDataSource(ListTreeViewItemData);
            }
            catch (Exception ex)
            {
                LogManager.Log.Error("获取账户管理列表异常：", ex);
            }
            finally
            {
                //停止进度状态
                this.UpdateLoadingUI(false);
            }
        }

        /// <summary>
        /// 填充百度账户列表
        /// </summary>
        internal void AppendAccountItems(List<JwTreeViewItemData> aPlans)
        {
            // A null argument is ignored. Appended nodes go to the end and are not merged into the
            // name ordering.
            if (aPlans != null)
            {
                this.ListTreeViewItemData.AddRange(aPlans);
                this.LeftTree.AddDataSource(aPlans);
            }
        }

        /// <summary>
        /// 左侧列表刷新
        /// </summary>
        internal void RefreshAccountChildren(int aPlat, long _AccID)
        {
            try
            {
                if (ListTreeViewItemData == null)
                    return;

                // The search needs the combined id, because node Ids hold the packed value rather
                // than the bare account id. Accounts not in the list are ignored.
                long targetAccountId = BAccount.PlatAccId(aPlat, _AccID);
                //列表查询帐户编号
                JwTreeViewItemData tModel = this.ListTreeViewItemData.Find(a => a.Plat == aPlat && a.Id == targetAccountId);
                if (tModel == null)
                    return;

                //重新计算子节点
                List<JwTreeViewItemData> tPlans = this.GetAccountChild(aPlat, _AccID);
                // Replaces the plan children on the existing node object. Calling
                // DataSourceLoading afterwards lets the tree pick up the change without rebuilding
                // the account list.
                tModel.SetChild(tPlans);

                //设置一次
                this.LeftTree.DataSourceLoading(50);
            }
            catch (Exception ex)
            {
                LogManager.Log.Error("账户计划列表刷新出错", ex);
            }
        }

        internal class AccountContext
        {
            private long accountId;
            private string accountName;
            private EPlatform platform;

            internal long GetAccountId() { return accountId; }
            internal void SetAccountId(long aValue) { accountId = aValue; }
            internal string GetAccountName() { return accountName; }
            internal void SetAccountName(string aValue) { accountName = aValue; }
            internal EPlatform GetPlatform() { return platform; }
            internal void SetPlatform(EPlatform aValue) { platform = aValue; }
        }

        /// <summary>
        /// 批量下载计划和UNIT
        /// </summary>
        /// <param name="aPlat"></param>
        /// <param name="aAccID"></param>
        /// <returns></returns>
        private List<JwTreeViewItemData> GetAccountChild(int aPlat, long aAccID)
        {
            // Each row from BPlan.Select is flattened to an object[] in the order the columns are
            // passed: plan id, plan name, pause flag. Indices 0–2 below depend on that order. The
            // result is an empty list when the account has no plans.
            List<JwTreeViewItemData> tAccountPlans = new List<JwTreeViewItemData>();

            //经过搜索出计划 
            List<object[]> tPlans = BPlan.Select(aPlat, aAccID, FeedBaiduFeed.PlanList.PlanId, FeedBaiduFeed.PlanList.PlanName, FeedBaiduFeed.Plan.Pause).Select(row => row.Data.Select(value => value.Value).ToArray()).ToList();
            //计划列表
            if (tPlans != null && tPlans.Count > 0)
            {
                //计划
                foreach (object[] tPlan in tPlans)
                {
                    JwTreeViewItemData tPlanModel = new JwTreeViewItemData();
                    // Values that cannot be converted become 0, and a null name becomes an empty
                    // string.
                    tPlanModel.Id = MyConvert.ToLong(tPlan[0], 0);
                    tPlanModel.Plat = aPlat;
                    tPlanModel.Name = tPlan[1] == null ? string.Empty : tPlan[1].ToString();
                    tPlanModel.Pause = MyConvert.ToInt(tPlan[2], 0);
                    tAccountPlans.Add(tPlanModel);
                }
            }
            return tAccountPlans;
        }

        #region 左侧树形菜单过滤条件

        /// <summary>
        /// 左侧树形菜单过滤条件
        /// </summary>
        /// <param name="aNodes"></param>
        private void FilterLeft(List<JwTreeViewSelectData> aNodes)
        {
            int plat;
            long accId;
            try
            {
                // Cleared first, so a null input leaves no filters, and an exception mid-loop
                // leaves only the accounts processed so far.
                this.tListSelect.Clear();

                if (aNodes == null)
                    return;

                foreach (JwTreeViewSelectData t in aNodes)
                {
                    //左侧树形菜单，计划须连接帐户
                    bool bPlatAccIdPrase = BAccount.PlatAccIdPrase(t.id, out plat, out accId);
                    if (bPlatAccIdPrase == false)
                        continue;

                    // Collects the ids of the account's selected children. Example: an account
                    // with plans 11 and 12 ticked yields Ids [11, 12]. An account with no child
                    // data gets an empty list.
                    List<long> tIds = new List<long>();
                    if (t.child != null)
                    {
                        foreach (JwTreeViewSelectData t2 in t.child)
                        {
                            tIds.Add(t2.id);
                        }
                    }

                    MLeftTreeFilter tFilter = new MLeftTreeFilter()
                    {
                        accId = accId,
                        plat = plat,
                        Ids = tIds
                    };

                    this.tListSelect.Add(tFilter);
                }
            }
            catch (Exception ex)
            {
                LogManager.Log.Error("查询账户列表依据选择出错", ex);
            }
        }

        #endregion 左侧树形菜单过滤条件

        #region 更新加载状态

        /// <summary>
        /// 更新加载状态
        /// </summary>
        /// <param name="aIsLoading"></param>
        private void UpdateLoadingUI(bool aIsLoading)
        {
            // Goes through InvokeHelper on the image's dispatcher, so ReloadAccountTree can call
            // it from whatever thread it runs on.
            InvokeHelper.BeginInvoke(new Action(() =>
            {
                this.Image_Loading.Visibility = aIsLoading ? Visibility.Visible : Visibility.Collapsed;
            }), this.Image_Loading, true, DispatcherPriority.Normal);
        }

        #endregion 更新加载状态

        /// <summary>
        /// 获取选择的账户列表
        /// </summary>
        /// <returns></returns>
        internal List<AccItem> GetSelectedAccounts()
        {
            // Maps the filtered selection back to entries in AppConfig.AccountList that match both
            // Aid and Plat. Ids with no matching entry are skipped. The result is an empty list
            // when nothing is selected, but null if an exception occurs.
            try
            {
                List<AccItem> tAccounts = new List<AccItem>();
                List<JwTreeViewSelectData> tSelects = this.GetSelect(this.LeftTree.Select());
                if (tSelects != null && tSelects.Count > 0)
                {
                    foreach (long tId in tSelects.Select(t => t.id).ToList())
                    {
                        int plat;
                        long accountId;
                        if (BAccount.PlatAccIdPrase(tId, out plat, out accountId))
                        {
                            AccItem tAccount = AppConfig.AccountList.Find(a => a.Aid == accountId && (int)a.Plat == plat);
                            if (tAccount != null)
                                tAccounts.Add(tAccount);
                        }
                    }
                }
                return tAccounts;
            }
            catch (Exception ex)
            {
                LogManager.Log.Error("获取选择账户列表出错", ex);
                return null;
            }
        }

        /// <summary>
        /// 列表选择是否刷新
        /// </summary>
        private bool UpdateSelect = false;
        /// <summary>
        /// 列表数量是否刷新
        /// </summary>
        private bool UpdateCount = false;
    }
}
