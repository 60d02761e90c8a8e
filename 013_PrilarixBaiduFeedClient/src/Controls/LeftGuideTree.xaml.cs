/*
 * Builds a two-level tree of accounts (level 0) and their plans (level 1), handing the tree
 * control delegates that load accounts from AppConfig.AccountList and plans from BPlan.Select,
 * plus custom search and sort hooks. Pinned accounts are kept in pinToTopDatas with the most
 * recently pinned first, and GetSortCustom moves them to the front when the full list is sorted.
 * Each selection change is turned into one MLeftTreeFilter per account key and passed to
 * OnTreeSelectedChanged. Account changes from outside reload, add or delete account nodes on
 * background tasks, and the download buttons open a single or a batch settings dialog depending on
 * how many accounts are selected.
 */
using Prilarix.Baidu.Feed.Bll;
using Prilarix.Baidu.Feed.Client.Controls.Download;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Prilarix.Control;
using Prilarix.Data.V3;
using log4net;
using Prilarix.ExControl;
using Prilarix.Data.V3.Baidufeed;
using Prilarix.Baidu.Feed.Model;
using static Prilarix.Baidu.Feed.Bll.BAccount;


namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    /// 左侧树形菜单
    /// </summary>
    public partial class LeftGuideTree : UserControl
    {
        /// <summary>
        /// Ordered pinned accounts, index 0 being the most recently pinned; GetSortCustom places
        /// the matching account nodes at the top in this same order, matching by AccId, while
        /// PinToTopClick finds existing entries by item equality.
        /// </summary>
        List<ExTreeMaterialItem> pinToTopDatas = new List<ExTreeMaterialItem>();
        /// <summary>
        /// 树形菜单选中委托
        /// </summary>
        internal Action<List<MLeftTreeFilter>> OnTreeSelectedChanged;

        public LeftGuideTree()
        {
            InitializeComponent();
            // Must run after InitializeComponent, because it wires handlers onto named elements
            // such as MyTreeMaterial and the buttons.
            LoadMyData();
        }

        private void LoadMyData()
        {

            Label_Version.Content = "版本:" + AppConfig.ProgramVersion?.ToString();

            // The tree fetches its roots through LoadAccData and the children of a given account
            // item through LoadMaterialData.
            MyTreeMaterial.AsyncLoadAccData = LoadAccData;
            MyTreeMaterial.AsyncLoadMaterialData = LoadMaterialData;
            MyTreeMaterial.SelectedChanged += MyTreeMaterial_SelectedChanged;
            MyTreeMaterial.TextSearchCustom = TextSearchCustom;
            Button_DownLoadAll.Click += Button_DownLoadAll_Click;
            Button_Top.Click += Button_Top_Click;
            MyTreeMaterial.FilterCompleted += MyTreeMaterial_FilterCompleted;
            Button_AccountAdd.Click += (a, b) =>
            {
                AccountManager.ShowAddAccount();

                // The tracking call is made after ShowAddAccount returns.
                TrackingManager.ClickAsync(ETrackCode.DownClick,1004000, "左侧树菜单", "添加账户");
            };
            Label_Version.MouseLeftButtonDown += (a, b) =>
            {
                System.Diagnostics.Process.Start("https://help.example/changelog");
            };
            // Hook that lets pinned accounts be moved ahead of the tree's normal order.
            MyTreeMaterial.SortCustom = GetSortCustom;
        }

        /// <summary>
        /// Expands every node only when the finished filter came from a text search, so matching
        /// plans are visible; other filters leave expansion as it was.
        /// </summary>
        private void MyTreeMaterial_FilterCompleted()
        {
            //搜索完成之后自动展开 
            if (MyTreeMaterial.IsSearchText)
            {
                MyTreeMaterial.SetExpandAll();
            }

        }

        /// <summary>
        /// Reorders only when the result holds the whole tree (Count equals TotalCount), so a
        /// partial or filtered list keeps the sorter's order. For each pin at index i, the level-0
        /// node with that AccId is moved to position i. Example: pins [B, A] and result [A, X, B];
        /// i=0 moves B to the front giving [B, A, X]; i=1 finds A already at index 1 and leaves it.
        /// A pin whose account is absent is skipped but still uses up its index, so pins [C, A]
        /// with C absent put A at index 1.
        /// </summary>
        private List<JwTreeViewItemV2> GetSortCustom(List<JwTreeViewItemV2> result)
        {
            //置顶排序
            if (pinToTopDatas.Any() && result != null && result.Count > 0 &&
                result.Count == MyTreeMaterial.TotalCount)
            {
                for (int i = 0; i < pinToTopDatas.Count; i++)
                {
                    var a = result.Find(p => p.Level == 0 && (p.Tag as ExTreeMaterialItem).AccId == pinToTopDatas[i].AccId);
                    if (a != null)
                    {
                        if (result.IndexOf(a) != i)
                        {
                            result.Remove(a);
                            result.Insert(i, a);
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// A node matches when its MaterialId, written as decimal text, contains the search string,
        /// so "123" matches 51234; names are not compared. Account nodes carry the account id as
        /// MaterialId, so account ids match too. Nodes without a Tag never match.
        /// </summary>
        private bool TextSearchCustom(string arg, JwTreeViewItemV2 item)
        {
            if (item == null || item.Tag == null)
            {
                return false;
            }
            if ((item.Tag as ExTreeMaterialItem).MaterialId.ToString().Contains(arg))
            {
                return true;
            }
            return false;
        }

        private void Button_Top_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.DownClick,1007000, "左侧树菜单", "返回顶部");
                // Scrolls to the first top-level item only when the tree has items; any failure is
                // logged rather than thrown.
                if (MyTreeMaterial.Items != null && MyTreeMaterial.Items.Count > 0)
                {
                    MyTreeMaterial.ScrollIntoView(MyTreeMaterial.Items[0]);
                }
            }
            catch (Exception ex)
            {
                LogHelper.stLog.Error("左侧树菜单底部--返回顶部", ex);
            }
        }








        /// <summary> 下载设置--批量 </summary>
        private void Button_DownLoadAll_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Level 0 gives the selected account items, not plans.
                var selectDatas = MyTreeMaterial.GetSelectedDatas(0);
                if (selectDatas == null || selectDatas.Count <= 0)
                {
                    NPMessage.ShowNoticeCenter("批量监测任务","请选择需要设置的计划！");
                    return;
                }

                // 选中一个账户时单个设置， 否则批量设置
                var select = selectDatas.Select(p => p.AccId).ToList();
                if (select != null && select.Count== 1)
                {
                    TrackingManager.ClickAsync(ETrackCode.DownClick,1001000, "左侧树菜单", "设置下载计划单个");
                    ShellWindow.PopupShowDialog("任务设置",
                         new DownloadSingle(select[0]),Application.Current.MainWindow);

                }
                else
                {
                    TrackingManager.ClickAsync(ETrackCode.DownClick,1001000, "左侧树菜单", "设置下载计划批量");
                    // 设置下载计划批量
                    ShellWindow.PopupShowDialog("任务设置",
                         new DownloadMulti(select), Application.Current.MainWindow);
                }


            }
            catch (Exception ex)
            {
                LogHelper.stLog.Error("左侧树形列表菜单--设置计划", ex);
            }
        }

        private void HrefError(ExTreeMaterialItem obj)
        {

        }

        // 置顶
        private void PinToTopClick(ExTreeMaterialItem obj)
        {
            try
            {
                // Removing an existing entry before inserting at 0 keeps each account in the list
                // once and moves a re-pinned account to the top.
                if (pinToTopDatas.Contains(obj))
                {
                    pinToTopDatas.Remove(obj);
                }
                pinToTopDatas.Insert(0, obj);
                // Refresh is called so the new pin order can be applied through GetSortCustom.
                MyTreeMaterial.Refresh();
            }
            catch (Exception ex)
            {
                LogHelper.stLog.Error("账号置顶", ex);
            }
        }

        /// <summary>
        /// Shared by account and plan nodes; plan nodes copy their parent's AccId, so clicking a
        /// plan opens the settings for its whole account.
        /// </summary>
        private void TreeDownLoadClick(ExTreeMaterialItem obj)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.DownClick,1001000, "左侧树菜单", "设置下载计划单个");
                ShellWindow.PopupShowDialog("任务设置",
                        new DownloadSingle(obj.AccId), Application.Current.MainWindow);
            }
            catch (Exception ex)
            {
                LogHelper.stLog.Error("左侧树形列表菜单--设置计划", ex);
            }
        }

        /// <summary>
        /// 菜单树形图发生改变
        /// </summary>
        void MyTreeMaterial_SelectedChanged()
        {
            try
            {
                // Read once so every filter built in this pass agrees; while a search is active
                // IsCheckedAcc is always false.
                var isSearchText = MyTreeMaterial.IsSearchText;
                if (OnTreeSelectedChanged != null)
                {
                    Dictionary<string, MLeftTreeFilter> dic = new Dictionary<string, MLeftTreeFilter>();
                    // First pass: at level 1, these keys are selected campaigns. They
                    // are grouped under their parent account key, so one filter per account
                    // collects all of that account's campaign ids.
                    var List = MyTreeMaterial.GetSelectedKeys(1);
                    if (List != null && List.Count() > 0)
                        foreach (var key in List)
                        {
                            var data = MyTreeMaterial.GetData(key);
                            if (data != null)
                            {
                                var dataP = MyTreeMaterial.GetParentData(key);
                                if (dataP != null)
                                {
                                    // The first selected plan of an account creates its filter;
                                    // later plans of the same account only append their
                                    // MaterialId.
                                    if (dic.TryGetValue(dataP.Key,out var value))
                                    {
                                        dic[dataP.Key].Ids.Add(data.MaterialId);
                                    }
                                    else
                                    {
                                        dic[dataP.Key] = new MLeftTreeFilter
                                        {
                                            accId = dataP.AccId,
                                            plat = dataP.Platform,
                                            Ids = new List<long> { data.MaterialId },
                                            IsCheckedAcc = !isSearchText && dataP.IsChecked == true
                                        };
                                    }
                                }
                            }
                        }
                    // Second pass: selected accounts with no selected plan get a filter with an
                    // empty Ids list; accounts already added by the first pass are skipped so
                    // their plan ids are kept. Example: account A with plans 11 and 12 selected
                    // plus account B with none gives [A{11,12}, B{}].
                    List = MyTreeMaterial.GetSelectedKeys(0);
                    if (List != null && List.Count() > 0)
                        foreach (var key in List)
                        {
                            var data = MyTreeMaterial.GetData(key);
                            if (data != null && !dic.TryGetValue(data.Key, out _))
                            {
                                dic[data.Key] = new MLeftTreeFilter
                                {
                                    accId = data.AccId,
                                    plat = data.Platform,
                                    Ids = new List<long>(),
                                    IsCheckedAcc = !isSearchText && data.IsChecked == true
                                };
                            }
                        }

                    // Invoked even when nothing is selected, in which case the list is empty.
                    OnTreeSelectedChanged(dic.Values.ToList());
                }
            }
            catch (Exception ex)
            {
                LogHelper.stLog.Error("更新汇总数据错误", ex);
            }
        }

        /// <summary>
        /// 左侧树账户账户筛选委托
        /// </summary>
        /// <param name="accItems"></param>
        public void SetAccFilter(List<QuaveNor.Ellanix.Account.AccItem> accItems)
        {
             // The filter is stored first so the reload below sees it when LoadAccData checks
             // IsFilterAcc for each account.
             AppConfig.SetAccFilter(accItems);
            
            MyTreeMaterial.AsyncSetDataSource();
        }

        /// <summary>
        /// 加载树左侧计划
        /// </summary>
        private List<ExTreeMaterialItem> LoadMaterialData(ExTreeMaterialItem item)
        {
            try
            {
                List<ExTreeMaterialItem> result = new List<ExTreeMaterialItem>();

               var dataPlans=BPlan.Select(9, item.AccId, BaiduFeed.Plan.PlanId, BaiduFeed.PlanList.PlanName, BaiduFeed.Plan.Pause); 

                if (dataPlans == null || dataPlans.Count()==0)
                {
                    return new List<ExTreeMaterialItem>();
                }
                foreach (var row in dataPlans)
                {
                    // The account item is passed to the constructor, while account nodes pass
                    // null.
                    var temp = new ExTreeMaterialItem(item);
                    temp.AccId = item.AccId;
                    temp.MaterialId = (long)row[BaiduFeed.Plan.PlanId];
                    temp.Platform = item.Platform;
                    temp.Name = (string)row[BaiduFeed.PlanList.PlanName];
                    temp.Pause = (bool)row[BaiduFeed.Plan.Pause];
                    temp.Error = string.Empty;
                    temp.Tag = null;
                    temp.Level = 1;
                    temp.DownloadClick = TreeDownLoadClick;
                    temp.ErrorClick = HrefError;
                    result.Add(temp);
                }
                return result;
            }
            catch (Exception ex)
            {
               LogHelper.stLog.Error("加载树左侧计划", ex);
                return new List<ExTreeMaterialItem>();
            }
        }

        /// <summary>
        /// 加载树形账户
        /// </summary>
        private List<ExTreeMaterialItem> LoadAccData()
        {
            try
            {
                if (AppConfig.AccountList==null || AppConfig.AccountList.Count==0)
                {
                    return null;
                }
                var parentlist = new List<ExTreeMaterialItem>();

                 
                    foreach (var acc in AppConfig.AccountList)
                    {
                        if (AppConfig.IsFilterAcc((int)acc.Plat, acc.Aid))
                        {

                            ExTreeMaterialItem Parent = new ExTreeMaterialItem(null);
                            Parent.AccId = acc.Aid;
                            Parent.MaterialId = acc.Aid;
                            Parent.Platform = (int)acc.Plat;
                            // Example: AName "Shop" with Aid 42 gives "Shop_42".
                            Parent.Name = $"{acc.AName}_{acc.Aid}";
                            Parent.Pause = false;
                            Parent.Error = string.Empty;
                            Parent.Tag = null;
                            Parent.Level = 0;
                            Parent.DownloadClick = TreeDownLoadClick;
                            Parent.PinToTopClick = PinToTopClick;
                            Parent.ErrorClick = HrefError;
                            parentlist.Add(Parent);
                        }
                    }
                

                return parentlist;
            }
            catch (Exception ex)
            {
               LogHelper.stLog.Error("加载树形账户", ex);
                return null;
            }
        }

        /// <summary>
        /// 刷新树--UI线程
        /// </summary>
        internal void AppConfig_ChangedAccountsDownload(object obj)
        {
            MyTreeMaterial.AsyncSetDataSource();
        }

        /// <summary>
        /// 获取已经选中的账户
        /// </summary>
        /// <returns></returns>
        internal List<QuaveNor.Ellanix.Account.AccItem> GetAccountCheck()
        {
            try
            {
                List<QuaveNor.Ellanix.Account.AccItem> LexiAcjList = new List<QuaveNor.Ellanix.Account.AccItem>();
                var selectDatas =MyTreeMaterial.GetSelectedDatas(0);
                if (selectDatas != null && selectDatas.Count > 0)
                {
                    var select = selectDatas.Select(e => e.AccId).ToList();
                    foreach (var item in select)
                    {
                        if (BAccount.PlatAccIdPrase(item, out int plat, out long _AccID))
                        {
                            var acc = AppConfig.AccountList.Find(a => a.Aid == _AccID && (int)a.Plat == plat);
                            if (acc != null)                 
                               LexiAcjList.Add(acc);
                        }
                    }
                }
                return LexiAcjList;
            }
            catch (Exception ex)
            {
                LogHelper.stLog.Error("设置筛选条件", ex);
                return null;
            }
        }

        /// <summary>
        /// 账户变动， 账户刷新 更新账户
        /// </summary>
        /// <param name="aPlat"></param>
        /// <param name="aAccId"></param>
        internal void AccountStateUpdate(int aPlat, long aAccId)
        {
            try
            {
                Task.Run(() =>
                {
                    MyTreeMaterial.ReLoadAccItem(aPlat, aAccId);
                });
            }
            catch (Exception ex)
            {
                LogHelper.stLog.Error("账户刷新出错", ex);
            }
        }

        /// <summary>
        /// 账户变动，新增账户
        /// </summary>
        /// <param name="aAccList"></param>
        internal void NewAccountDownLoad(List<QuaveNor.Ellanix.Account.AccItem> aAccList)
        {
            try
            {
                Task.Run(() =>
                {
                    List<ExTreeMaterialItem> items = new List<ExTreeMaterialItem>();
                    foreach (var item in aAccList)
                    {
                        ExTreeMaterialItem Parent = new ExTreeMaterialItem(null);
                        Parent.AccId = item.Aid;
                        Parent.MaterialId = item.Aid;
                        Parent.Platform = (int)item.Plat;
                        Parent.Name = $"{item.AName}_{item.Aid}";
                        Parent.DownloadClick = TreeDownLoadClick;
                        Parent.ErrorClick = HrefError;
                        items.Add(Parent);
                    }
                    if (items.Count > 0)
                        MyTreeMaterial.AddAccItem(items);
                });
            }
            catch (Exception ex)
            {
                LogHelper.stLog.Error("账户刷新出错", ex);
            }
        }

        /// <summary>
        /// 账户变动，根据账户删除
        /// </summary>
        /// <param name="aDeleteAcc"></param>
        internal void DeleteAccountDownLoad(List<QuaveNor.Ellanix.Account.AccItem> aDeleteAcc)
        {
            try
            {
                Task.Run(() =>
                {
                    foreach (var item in aDeleteAcc)
                    {
                        var data = MyTreeMaterial.GetData((int)item.Plat, item.Aid, 0, item.Aid);
                        if (data == null)
                            continue;
                        MyTreeMaterial.DeleteData(data.Key);
                    }
                    MyTreeMaterial.Refresh();
                });
            }
            catch (Exception ex)
            {
                LogHelper.stLog.Error("删除账户", ex);
            }
        }
    }
}
