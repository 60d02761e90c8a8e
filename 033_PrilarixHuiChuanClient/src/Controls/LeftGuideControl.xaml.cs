/*
 * Builds and runs a left-hand account tree. OnRefreshAccount loads every configured account in
 * parallel, attaches each account's groups from BGroup as child nodes, sorts the nodes by name and
 * hands them to LeftTree. A search-text change or a tree-selection change replaces or reuses
 * LeftTree.Filter, recomputes which selected accounts still pass it, rebuilds TreeFilters from
 * them and records a change time. A 100 ms DispatcherTimer then calls DelegeteTreeFilterAbb once
 * that time is more than 200 ms old. The all-accounts check box and the tree's selected/total
 * counts stay in step through two guard flags, and the download buttons open single or batch
 * dialogs for the filtered selection.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Client.Controls.Download;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;
using QuaveNor;
using static QuaveNor.Account;
using AccItem = QuaveNor.Ellanix.Account.AccItem;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Threading;
using EPlatform = Prilarix.Common.EPlatform;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// 左侧导航控件
    /// </summary>
    public partial class LeftGuideControl : UserControl
    {
        #region 变量
        /// <summary>
        /// 全部账户选中状态改变时屏蔽下级改变状态的处理
        /// </summary>
        bool isClickAllSelect = false;

        /// <summary>
        /// 根据下级选中数设置全部账户选中状态时屏蔽全选/取消全选的处理
        /// </summary>
        bool isSettingAllCheckState = false;

        /// <summary>
        /// Rebuilt by SetTreeFilterSelect on every search-text or selection change. It holds one
        /// entry per selected top-level account whose id parses into a platform and account id,
        /// with the ids of that account's selected children. The TreeFilters getter returns this
        /// same list object, so readers see it being cleared and refilled.
        /// </summary>
        List<MLeftTreeFilter> treeFilters = new List<MLeftTreeFilter>();

        /// <summary>
        /// Top-level account nodes given to LeftTree. OnRefreshAccount clears and refills this
        /// list, and AddTreeViewList adds to it from several threads at once, so those adds take a
        /// lock on the list. SetWaitLodingGroupList finds nodes here by platform and combined id.
        /// </summary>
        List<JwTreeViewItemData> allTreeViewList = new List<JwTreeViewItemData>();

        /// <summary>
        /// 树状过滤条件
        /// </summary>
        internal List<MLeftTreeFilter> TreeFilters
        {
            get { return treeFilters; }
        }

        /// <summary>
        /// 树中选中的数据
        /// </summary>
        internal JwTreeViewSelectData TreeSelectData
        {
            // Calls LeftTree.Select() on every read instead of keeping a stored value.
            get { return this.LeftTree.Select(); }
        }
        #endregion

        #region 初始化方法
        /// <summary>
        /// 初始化
        /// </summary>
        public LeftGuideControl()
        {
            InitializeComponent();

            this.LeftTree.IsShowDownloadButton = true;
            // A selection change recomputes the filter selection, and an items-source change
            // updates the count text and the three-state check box.
            this.LeftTree.SelectionTreeViewChanged += LeftTree_SelectionTreeViewChanged;
            this.LeftTree.TreeViewItemsSourceChanged += LeftTree_TreeViewItemsSourceChanged;

            this.Button_DownLoadAll.Click += Button_DownLoadAll_Click;
            this.LeftTree.DownLoadButtonClick += LeftTree_DownloadButtonClick;

            // Both handlers return at once while isSettingAllCheckState is set. This stops the
            // code in LeftTree_TreeViewItemsSourceChanged that sets IsChecked from selecting or
            // clearing the whole tree.
            this.CCheckBox_AllAccount.Checked += CCheckBox_AllAccount_Checked;
            this.CCheckBox_AllAccount.Unchecked += CCheckBox_AllAccount_UnChecked;
            this.Button_Top.Click += Button_Top_Click;

            ////初始化加载
            this.LeftTree.DataSourceLoading();

            this.TextBox_SearchAccountPlan.TextChanged += TextBox_SearchAccountPlan_TextChanged;

            //定时检查过滤条件是否输入完毕
            this.treeFilterTimer = new DispatcherTimer();
            // The timer is started once here. Each tick does nothing until a change time is
            // pending. For example, with the last change at t=0, ticks near 100 and 200 ms do
            // nothing and the first tick after 200 ms runs the filter.
            this.treeFilterTimer.Interval = new TimeSpan(0, 0, 0, 0, 100);
            this.treeFilterTimer.Tick += TreeFilterTimer_Tick;
            this.treeFilterTimer.Start();
        }

        /// <summary>
        /// 设置树是否加载中
        /// </summary>
        /// <param name="isLoading"></param>
        void SetTreeLoading(bool isLoading)
        {
            // Routes the visibility change through InvokeHelper.BeginInvoke, with Image_Loading as
            // the target element, instead of setting it directly.
            InvokeHelper.BeginInvoke(() =>
            {
                this.Image_Loading.Visibility = isLoading ? Visibility.Visible : Visibility.Collapsed;
            }, this.Image_Loading);
        }

        #region 定时器过滤
        /// <summary>
        /// 过滤子控件
        /// </summary>
        internal Action DelegeteTreeFilterAbb;
        /// <summary>
        /// 过滤条件输入后等待200毫秒再过滤
        /// </summary>
        DispatcherTimer treeFilterTimer;

        /// <summary>
        /// 过滤条件最后改变的时间
        /// </summary>
        DateTime? txtTreeFilterChageTime = null;
        /// <summary>
        /// 定时过滤，过滤条件输入完后200毫秒再过滤树
        /// </summary>
        void TreeFilterTimer_Tick(object sender, EventArgs e)
        {
            // Null means no change is pending. TextChanged and selection changes set it, and it is
            // cleared only after the callback runs, so a burst of edits leads to a single
            // callback.
            if (!txtTreeFilterChageTime.HasValue) return;
            try
            {
                // Every new change resets the stamp, so the callback waits for a quiet period of
                // more than 200 ms. If DelegeteTreeFilterAbb throws, the stamp is not cleared and
                // the next tick tries again.
                if ((DateTime.Now - txtTreeFilterChageTime.Value).TotalMilliseconds > 200)
                {
                    if (DelegeteTreeFilterAbb != null)
                        DelegeteTreeFilterAbb();
                    this.txtTreeFilterChageTime = null;
                }
            }
            catch (Exception ex)
            {
                Prilarix.HuiChuan.Client.Log.Logger.Error("定时器过滤出错", ex);
            }
        }
        #endregion

        private void LeftTree_TreeViewItemsSourceChanged(object sender, int selectedCount, int allCount)
        {
            InvokeHelper.BeginInvoke(() =>
            {
                // Shows the counts as text, e.g. 3/10. The state is false for 0 selected, true
                // when all are selected, and null (indeterminate) for anything in between. With 0
                // of 0 the result is false because the zero test comes first.
                this.CCheckBox_AllAccount.Content = string.Format("{0}/{1}", selectedCount, allCount);

                // The flag is read when the queued action runs. While a select-all or unselect-all
                // from the check box is in progress, the box is left as the user set it.
                // isSettingAllCheckState brackets the assignment so the Checked and Unchecked
                // handlers ignore it.
                if (!isClickAllSelect)
                {
                    isSettingAllCheckState = true;
                    this.CCheckBox_AllAccount.IsChecked = (selectedCount == 0) ? false
                        : ((selectedCount == allCount) ? true : null);
                    isSettingAllCheckState = false;
                }
            }, this.CCheckBox_AllAccount);
        }

        /// <summary>
        /// 往上
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Button_Top_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.下载按钮, 1007000, "", "");

                // Scrolls the first item into view, and does nothing when the tree has no items.
                if (this.LeftTree.Items != null && this.LeftTree.Items.Count > 0)
                {
                    this.LeftTree.ScrollIntoView(this.LeftTree.Items[0]);
                }
            }
            catch (Exception ex)
            {
                Prilarix.HuiChuan.Client.Log.Logger.Error("点击顶部按钮出错", ex);
            }
        }

        void CCheckBox_AllAccount_UnChecked(object sender, RoutedEventArgs e)
        {
            try
            {
                if (isSettingAllCheckState) return;

                // isClickAllSelect is set only around the SetUnSelectAll call, so count
                // notifications raised during the call do not rewrite the check box state.
                isClickAllSelect = true;
                this.LeftTree.SetUnSelectAll();
                isClickAllSelect = false;
            }
            catch (Exception ex)
            {
                Prilarix.HuiChuan.Client.Log.Logger.Error("取消全选出错", ex);
            }
        }

        void CCheckBox_AllAccount_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                if (isSettingAllCheckState) return;

                // Same bracketing as the unchecked handler, around SetSelectAll.
                isClickAllSelect = true;
                this.LeftTree.SetSelectAll();
                isClickAllSelect = false;
            }
            catch (Exception ex)
            {
                Prilarix.HuiChuan.Client.Log.Logger.Error("全选出错", ex);
            }
        }
        #endregion

        #region 过滤账户
        /// <summary>
        /// 过滤开关条件改变，重加载账户
        /// </summary>
        void TextBox_SearchAccountPlan_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.下载按钮, 2001000, AppConfig.userName, "");

                string name = this.TextBox_SearchAccountPlan.Text.Trim();
                // Always builds a new filter object instead of editing the current one. When a
                // filter already exists, its platform is kept. Otherwise the new filter carries
                // only the trimmed name text.
                if (this.LeftTree.Filter == null)
                {
                    this.LeftTree.Filter = new JwTreeViewFilter() { NameCondition = name };
                }
                else
                {
                    this.LeftTree.Filter = new JwTreeViewFilter() { Plat = this.LeftTree.Filter.Plat, NameCondition = name };
                }

                // Recomputes the matching selection at once so TreeFilters reflects the new text.
                // It then stamps the change time so the timer calls DelegeteTreeFilterAbb after
                // typing pauses.
                var selectDatas = this.LeftTree.Select();
                SetTreeFilterSelect(GetValidSelectDatas(selectDatas));

                txtTreeFilterChageTime = DateTime.Now;
            }
            catch (Exception ex)
            {
                Prilarix.HuiChuan.Client.Log.Logger.Error("过滤账户出错", ex);
            }
        }

        /// <summary>
        /// 获取符合搜索条件的选中账户
        /// </summary>
        List<JwTreeViewSelectData> GetValidSelectDatas(JwTreeViewSelectData selectData)
        {
            var result = new List<JwTreeViewSelectData>();
            int plat;
            long accId;
            try
            {
                // Looks only at the direct children of the selection root, which are account
                // entries. An id that does not parse into a platform and account id is always
                // dropped. A parsed entry is kept unless the filter excludes it.
                if (selectData == null || selectData.child==null || selectData.child.Count <= 0) 
                    return result;

                foreach (var item in selectData.child)
                {
                    if (BAccount.PlatAccIdPrase(item.id, out plat, out accId))
                    {
                        if (this.LeftTree.Filter != null)
                        {
                            // A filter Plat of -1 means any platform. Any other value must equal
                            // the parsed platform.
                            if (this.LeftTree.Filter.Plat != -1 && plat != this.LeftTree.Filter.Plat)
                                continue;

                            if (!string.IsNullOrEmpty(this.LeftTree.Filter.NameCondition))
                            {
                                // The name test is a case-insensitive substring match against the
                                // name from BAccount.GetAccountName. For example, the condition
                                // abc matches MyABCshop. An account with no name is dropped
                                // whenever a name condition is set.
                                string name = BAccount.GetAccountName(accId, true);
                                if (string.IsNullOrEmpty(name) || !name.ToLower().Contains(this.LeftTree.Filter.NameCondition.ToLower()))
                                    continue;
                            }                            
                        }
                        result.Add(item);
                    }
                }
            }
            catch (Exception ex)
            {
                // If an exception occurs partway through, the entries gathered so far are still
                // returned.
                Prilarix.HuiChuan.Client.Log.Logger.Error("过滤账户出错", ex);
            }

            return result;
        }
        #endregion

        #region 下载按钮
        /// <summary>
        /// 批量下载按钮单击方法
        /// </summary>
        void Button_DownLoadAll_Click(object sender, RoutedEventArgs e)
        {
            try {
                //获取过滤条件下所有的账户
                var selectData = GetValidSelectDatas(this.LeftTree.Select());

                // Works on the filtered selection, so accounts that are selected but hidden by the
                // search text or platform are not downloaded.
                if (selectData == null || selectData.Count <= 0)
                {
                    MessageControl.Info("请至少选择1个账户", "提示");
                    return;
                }

                var selectGroupIds = selectData.Select(x => x.id).ToList();
                // Exactly one account opens the single-download dialog with its combined id. Two
                // or more open the batch dialog with the full id list.
                if (selectGroupIds != null && selectGroupIds.Count == 1)
                {
                    TrackingManager.ClickAsync(ETrackCode.下载按钮, 1001000, AppConfig.userName, "计划");

                    ShellWindow.PopupShowDialog("下载", new DownloadSingle(selectGroupIds[0]), Application.Current.MainWindow);
                }
                else
                {
                    TrackingManager.ClickAsync(ETrackCode.下载按钮, 1001000, AppConfig.userName, "计划多选");

                    ShellWindow.PopupShowDialog("批量下载", new DownloadMulti(selectGroupIds), Application.Current.MainWindow); 
                }
            }
            catch (Exception ex)
            {
                Prilarix.HuiChuan.Client.Log.Logger.Error("点击下载按钮出错", ex);
            }
        }

        /// <summary>
        /// 树中下载按钮调用事件
        /// </summary>
        void LeftTree_DownloadButtonClick(Prilarix.Control.JwTreeViewItem obj)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.下载按钮, 1001000, AppConfig.userName, "计划");

                // Opens the single-download dialog for the clicked node's Id, without checking the
                // filter or the current selection.
                ShellWindow.PopupShowDialog("下载", new DownloadSingle(obj.Id), Application.Current.MainWindow); 
            }
            catch (Exception ex)
            {
                Prilarix.HuiChuan.Client.Log.Logger.Error("点击下载按钮出错", ex);
            }
        }
        #endregion

        /// <summary>
        /// 树选择改变触发，触发过滤条件选中
        /// </summary>
        void LeftTree_SelectionTreeViewChanged(object sender, List<JwTreeViewSelectData> selectDatas)
        {
            // Ignores the list passed with the event and reads the selection from LeftTree again.
            // It then follows the same steps as a search-text change: rebuild TreeFilters and
            // stamp the change time.
            var treeData = LeftTree.Select();
            SetTreeFilterSelect(GetValidSelectDatas(treeData));
            txtTreeFilterChageTime = DateTime.Now;
        }

        #region 框架调用方法
        /// <summary>
        /// 刷新账户
        /// </summary>
        internal void OnRefreshAccount(object obj)
        {
            try
            {
                this.SetTreeLoading(true);
                // Cleared before reloading. SetWaitLodingGroupList looks nodes up in this same
                // list.
                this.allTreeViewList.Clear();

                // With no accounts, the tree gets the empty list and the finally block still hides
                // the loading image. Otherwise Parallel.ForEach runs AddTreeViewList for each
                // account and returns only after all have finished. Because the order of
                // completion varies, the nodes are sorted by Name before being set as the data
                // source.
                if (AppConfig.AccountList.Count <= 0)
                {
                    this.LeftTree.SetDataSource(this.allTreeViewList);
                    return;
                }

                //读取账户
                System.Threading.Tasks.Parallel.ForEach(AppConfig.AccountList, AddTreeViewList);

                //排序
                var list = from x in this.allTreeViewList orderby x.Name select x;

                //添加节点
                this.LeftTree.SetDataSource(list.ToList());
            }
            catch (Exception ex)
            {
                Prilarix.HuiChuan.Client.Log.Logger.Error("刷新账户出错", ex);
            }
            finally
            {
                this.SetTreeLoading(false);
            }
        }

        /// <summary>
        /// 节点添加项目
        /// </summary>
        internal void SetWaitLodingGroupList(int aPlat, long aId)
        {
            try
            {
                if (this.allTreeViewList == null) return;

                // Uses the same combined id that AddTreeViewList gives each node, so the lookup
                // matches only accounts already loaded. An account that is not loaded returns
                // silently. Otherwise its groups are queried again, its children replaced, and
                // DataSourceLoading is called on the tree.
                long _ID = BAccount.PlatAccId(aPlat, aId);
                var item = this.allTreeViewList.Find(a => a.Plat == aPlat && a.Id == _ID);
                if(item == null) return;

                List<JwTreeViewItemData> groups = GetLuoDuoList(aPlat, aId);
                item.SetChild(groups);
                this.LeftTree.DataSourceLoading();
            }
            catch (Exception ex)
            {
                Prilarix.HuiChuan.Client.Log.Logger.Error("设置节点下级出错", ex);
            }
        }

        /// <summary>
        /// 添加树节点
        /// </summary>
        void AddTreeList(object obj)
        {
            // Takes an AccountNodeInfo passed as object. The node name is AccName alone, with no
            // id suffix.
            var accItem = (AccountNodeInfo)obj;
            try
            {
                int accPlat = (int)accItem.Plat;
                long accId = accItem.AccId;
                List<JwTreeViewItemData> groups = GetLuoDuoList(accPlat, accId);
                JwTreeViewItemData t = new JwTreeViewItemData();
                t.Id = BAccount.PlatAccId(accPlat, accId);
                t.Plat = (int)accItem.Plat;
                t.Name = accItem.AccName;
                t.SetChild(groups);
                allTreeViewList.Add(t);
            }
            catch (Exception ex)
            {
                Prilarix.HuiChuan.Client.Log.Logger.Error("添加树节点出错", ex);
            }
        }

        /// <summary>
        /// 添加树节点至下拉列表
        /// </summary>
        void AddTreeViewList(QuaveNor.Ellanix.Account.AccItem accItem)
        {
            var aA = accItem;
            try
            {
                // Runs concurrently under Parallel.ForEach, so only the final Add is locked. The
                // group query and the node building run unlocked for each account.
                int accPlat = (int)aA.Plat;
                long accId = aA.Aid;
                string accName = aA.AName;
                List<JwTreeViewItemData> groups = GetLuoDuoList(accPlat, accId);
                JwTreeViewItemData t = new JwTreeViewItemData();
                t.Id = BAccount.PlatAccId(accPlat, accId);
                t.Plat = (int)aA.Plat;
                // Name plus id, e.g. name Shop and id 123 give Shop(123).
                t.Name = accName + "(" + accId.ToString() + ")";
                t.SetChild(groups);
                lock (allTreeViewList)
                {
                    allTreeViewList.Add(t);
                }
            }
            catch (Exception ex)
            {
                // On failure the account item is serialized into the log message and that account
                // is left out of the tree. The other accounts still load.
                Prilarix.HuiChuan.Client.Log.Logger.Error("刷新账户出错" + Prilarix.Common.MyJson.SerializeObject(aA, ""), ex);
            }
        }
        #endregion

        #region 左补多
        /// <summary>
        /// 获取一个账户左补多后的Item
        /// </summary>
        List<JwTreeViewItemData> GetLuoDuoList(int aPlat, long aId)
        {
            List<JwTreeViewItemData> result = new List<JwTreeViewItemData>();

            // Queries groups by account id only. aPlat is not passed to BGroup.Select and is only
            // stamped on each child. Each row is read by position in the order of the requested
            // columns: group id, group name, pause.
            var groups = BGroup.Select(aId, FeedHuiChuan.Group.GroupId,
                                        FeedHuiChuan.GroupList.GroupName, FeedHuiChuan.Group.Pause);
            if (groups != null && groups.Count > 0)
            {
                foreach (var item in groups)
                {
                    JwTreeViewItemData i = new JwTreeViewItemData();
                    // MyConvert gets 0 as the default for id and pause. A null name becomes an
                    // empty string. A null or empty query result gives an empty list, so the
                    // account shows with no children.
                    i.Id = MyConvert.ToLong(item[0], 0);
                    i.Plat = aPlat;
                    i.Name = item[1] == null ? string.Empty : item[1].ToString();
                    i.Pause = MyConvert.ToInt(item[2],0);//0=投放 1=暂停
                    result.Add(i);
                }
            }
            return result;
        }
        #endregion

        #region 过滤
        /// <summary>
        /// 树状过滤条件
        /// </summary>
        void SetTreeFilterSelect(List<JwTreeViewSelectData> datas)
        {
            try
            {
                int accPlat;
                long accId;
                // Cleared first, so null input leaves the filters empty rather than unchanged.
                this.treeFilters.Clear();
                if (datas == null) return;

                foreach (var item in datas)
                {
                    // An entry whose id does not parse is skipped. An account with no child list
                    // still gets a filter with an empty Ids list.
                    if (BAccount.PlatAccIdPrase(item.id, out accPlat, out accId))
                    {
                        List<long> ids = new List<long>();
                        if (item.child != null)
                        {
                            foreach (var child in item.child)
                            {
                                ids.Add(child.id);
                            }
                        }

                        var current = new MLeftTreeFilter { accId = accId, plat = accPlat, Ids = ids };
                        this.treeFilters.Add(current);
                    }
                }
            }
            catch (Exception ex)
            {
                Prilarix.HuiChuan.Client.Log.Logger.Error("树状过滤条件出错", ex);
            }
        }
        #endregion

        /// <summary>
        /// 查看用户手册
        /// </summary>
        void linkHelp_Click(object sender, RoutedEventArgs e)
        {
            // Passes the help address to Process.Start, and nothing here catches a failure to
            // launch it.
            System.Diagnostics.Process.Start(new ProcessStartInfo("http://help.example:5190"));
        }

        /// <summary>
        /// 树状过滤获取选中的账户计划单元
        /// </summary>
        internal List<AccItem> GetFilterAccItems()
        {
            try
            {
                List<AccItem> result = new List<AccItem>();
                // Maps each filtered selected node back to its AccItem in AppConfig.AccountList by
                // account id and platform, and skips nodes with no match. It returns an empty list
                // when nothing matches but null after an exception, so callers must handle both.
                var selectDatas = this.LeftTree.Select();
                var gvselectData = GetValidSelectDatas(selectDatas);
                if (gvselectData != null && gvselectData.Count > 0)
                {
                    foreach (var item in gvselectData.Select(a => a.id).ToList())
                    {
                        int plat;
                        long accId;
                        if (BAccount.PlatAccIdPrase(item, out plat, out accId))
                        {
                            var user = AppConfig.AccountList.Find(a => a.Aid == accId && (int)a.Plat == plat);
                            if (user != null)
                            {
                                result.Add(user);
                            }
                        }
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                Prilarix.HuiChuan.Client.Log.Logger.Error("获取选中账户出错", ex);
                return null;
            }
        }

        /// <summary>
        /// 树节点账户信息
        /// </summary>
        internal class AccountNodeInfo
        {
            /// <summary>
            /// Input shape for AddTreeList. Plat is cast to int and combined with AccId to form the
            /// node id.
            /// </summary>
            internal long AccId { get; set; }

            internal string AccName { get; set; }

            internal EPlatform Plat { get; set; }
        }
    }
}
