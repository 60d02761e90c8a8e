/*
 * Hosts the left-hand account tree. It feeds MyTreeMaterial with account nodes (level 0) built
 * from AppConfig.AccountList and, for each account, group nodes (level 1) with their plan nodes
 * (level 2) read through BGroup and BPlan. When the tree's checked items change, it turns the
 * checked keys into one MLeftTreeFilter per account and passes them to SelectedChanged
 * subscribers. GetDownFilter builds a second view of the selection, account id to group id to plan
 * ids, and caches it in _selectItem until the next selection change clears it. The remaining
 * methods handle the toolbar buttons, search matching, account filtering, and adding, reloading or
 * removing account nodes from background tasks.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.QianChuan.Bll;
using Prilarix.QianChuan.Model;
using static QuaveNor.Ellanix.V4.Account;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using static Prilarix.Data.V3.QianChuan;

namespace Prilarix.QianChuan.Client.Controls
{
    /// <summary>
    /// LeftGuideTree.xaml 的交互逻辑
    /// </summary>
    public partial class LeftGuideTree : UserControl
    {
        //可选定项变更事件委托
        internal Action<List<MLeftTreeFilter>> SelectedChanged;

        //可选定项数据
        private ConcurrentDictionary<long, ConcurrentDictionary<long, List<long>>> _selectItem;

        // MainControl's forms of the calls above: the tree's selection callback, the selected (or else
        // every) account, the selection map, an account's reload and the whole tree's reload.
        internal event Action<List<MLeftTreeFilter>> AfterGenerateTreeEvent
        {
            // Both accessors forward to the SelectedChanged field, so handlers added through this
            // event and handlers assigned to the field share one invocation list, which
            // MyTreeMaterial_MaterialSelectedChanged invokes.
            add { SelectedChanged += value; }
            remove { SelectedChanged -= value; }
        }

        internal List<AccItem> GetSelectOrAllAccountData()
        {
            List<AccItem> accItems = GetSelectAccList();
            // A null result (GetSelectAccList failed) and an empty one (nothing checked, or no
            // checked account matched the list) both fall back to every account in
            // AppConfig.AccountList.
            return accItems != null && accItems.Count > 0 ? accItems : AppConfig.AccountList;
        }

        /// <summary>
        /// Returns the cached map when there is one; see GetDownFilter for its shape and how long
        /// it lives.
        /// </summary>
        internal ConcurrentDictionary<long, ConcurrentDictionary<long, List<long>>> GetSelectTreeData() => GetDownFilter();

        /// <summary>
        /// Reloads one account node in the background and re-expands it if it was expanded before.
        /// </summary>
        internal void ReloadTreeFliter(int plat, long accId) => AddAccountItem(plat, accId);

        /// <summary>
        /// The state argument is ignored; the whole tree is rebuilt from the account list.
        /// </summary>
        internal void AsyncGenerateTree(object state) => ReloadAccTree(state);

        /// <summary>
        /// 构造函数
        /// </summary>
        public LeftGuideTree()
        {
            // InitializeComponent must run first so that MyTreeMaterial, the buttons and the
            // labels exist before Init wires them.
            InitializeComponent();
            Init();
        }

        /// <summary>
        /// 初始化界面
        /// </summary>
        private void Init()
        {
            //事件绑定
            MyTreeMaterial.StartLoadAccData = StartLoadTree;
            MyTreeMaterial.FinishLoadAccData = FinishLoadTree;
            // These two hooks supply the tree's nodes: account nodes come from
            // MyTreeMaterial_LoadFromArccount, and an account's group and plan nodes come from
            // MyTreeMaterial_LoadFromGroup.
            MyTreeMaterial.AsyncLoadAccData = MyTreeMaterial_LoadFromArccount;
            MyTreeMaterial.AsyncLoadMaterialData = MyTreeMaterial_LoadFromGroup;
            // Every checked-state change ends in MyTreeMaterial_MaterialSelectedChanged, which
            // raises SelectedChanged and drops the download cache.
            MyTreeMaterial.SelectedChanged += MyTreeMaterial_MaterialSelectedChanged;
            // Search text is matched against each node by TextSearchFilterDelegate.
            MyTreeMaterial.TextSearchCustom = TextSearchFilterDelegate;
            MyTreeMaterial.FilterCompleted += TreeViewOnFilterCompleted;
            Button_DownLoadAll.Click += Button_DownLoadAll_Click;
            Button_AccountAdd.Click += Button_AccountAdd_Click;
            Button_Top.Click += Button_Top_Click;
            // With no ProgramVersion the label shows just "V".
            Label_Version.Content = "V" + AppConfig.ProgramVersion?.ToString();
            Label_Version.MouseLeftButtonDown += Label_Version_MouseLeftButtonDown;
        }

        /// <summary>
        /// 搜索过滤完成事件回调
        /// </summary>
        private void TreeViewOnFilterCompleted()
        {
            // Nodes are expanded only while a search text is active, so matches under collapsed
            // accounts and groups become visible; clearing the search leaves the expansion as it
            // is.
            if (MyTreeMaterial.IsSearchText)
            {
                MyTreeMaterial.SetExpandAll();
            }
        }

        /// <summary>
        /// 设置账号过滤
        /// </summary>
        public void SetAccFilter(List<AccItem> accItems)
        {
            // The search text is cleared before the filter is stored and the tree is rebuilt, so
            // an old search cannot hide part of the new account set.
            MyTreeMaterial.SetDataSearchText(string.Empty);
            AppConfig.SetAccFilter(accItems);
            this.MyTreeMaterial.AsyncSetDataSource();
        }

        /// <summary>
        /// 搜索过滤委托
        /// </summary>
        private bool TextSearchFilterDelegate(string a, JwTreeViewItemV2 b)
        {
            // Nodes without a Tag never match.
            if (b == null || b.Tag == null)
            {
                return false;
            }

            ExTreeMaterialItem data = b.Tag as ExTreeMaterialItem;
            // A node matches when its account id text contains the search text or when its
            // lower-cased name does; the search text itself is not lower-cased here, so a match on
            // the name needs a lower-case search text.
            if (data.AccId.ToString().Contains(a) || data.Name.ToLower().Contains(a))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 回到顶部按钮事件回调
        /// </summary>
        private void Button_Top_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.ToolbarSwitchDetail, 1007000, "左侧回到顶部", "");
                // Scrolling to the first item is skipped when the tree has no items.
                if (MyTreeMaterial.Items != null && MyTreeMaterial.Items.Count > 0)
                {
                    MyTreeMaterial.ScrollIntoView(MyTreeMaterial.Items[0]);
                }
            }
            catch (Exception ex)
            {
                Ioc.GetLog().Error("马上下载事件执行失败", ex);
            }
        }

        /// <summary>
        /// 马上下载按钮事件回调
        /// </summary>
        private void Button_DownLoadAll_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                List<ExTreeMaterialItem> selectItems = MyTreeMaterial.GetSelectedDatas(0, true);
                // When nothing is selected, the user sees a notice and no dialog opens with an
                // empty list.
                if (selectItems == null || selectItems.Count <= 0)
                {
                    JwMessageBox.Show("暂无可下载账号(需勾选账户才能下载)", "提示", JwMessageBoxButton.OK);
                    return;
                }

                List<long> item = selectItems.Select(a => a.AccId).ToList();
                // Exactly one account opens the single-account plan selector; two or more open the
                // multi-account selector with every id. Example: ids [101] →
                // DownloadPlanSelector(101); [101, 102] → DownloadSelector with both ids.
                if (item != null && item.Count == 1)
                {
                    TrackingManager.ClickAsync(ETrackCode.ToolbarSwitchDetail, 1001000, "数据同步", "左侧马上下载");
                    ShellWindow.PopupShowDialog("数据同步", new DownloadPlanSelector(item[0]), Application.Current.MainWindow);
                }
                else
                {
                    TrackingManager.ClickAsync(ETrackCode.ToolbarSwitchDetail, 1001000, "数据同步", "左侧勾选下载");
                    ShellWindow.PopupShowDialog("数据同步", new DownloadSelector(item), Application.Current.MainWindow);
                }
            }
            catch (Exception ex)
            {
                Ioc.GetLog().Error("马上下载事件执行失败", ex);
            }
        }

        private void Button_AccountAdd_Click(object sender, RoutedEventArgs e)
        {
            TrackingManager.ClickAsync(ETrackCode.ToolbarSwitchDetail, 1004000, "账户管理", "新增账户授权");
            bool isConfirmAuth = WebLoginManager.ConfirmAuthShow(QuaveNor.Ellanix.V4.Auth.GetWebLoginSkipUrl((QuaveNor.EPlatform)EPlatform.QianChuan), EPlatform.QianChuan, null);
            // If the authorization dialog is not confirmed, the account list and the tree stay
            // unchanged.
            if (!isConfirmAuth)
            {
                return;
            }
            // The account list is rebuilt with only QianChuan accounts and only these five fields
            // copied, and then the tree is reloaded from it.
            AppConfig.AccountList = QuaveNor.Ellanix.V4.Account.GetAccList().
                FindAll(a => a.Plat == EPlatform.QianChuan).
                Select(a => new QuaveNor.Ellanix.V4.Account.AccItem()
                {
                    Aid = a.Aid,
                    AName = a.AName,
                    ANote = a.ANote,
                    CmpId = a.CmpId,
                    Plat = a.Plat,
                }).ToList();
            // The tree is rebuilt so that it shows the new AppConfig.AccountList.
            this.MyTreeMaterial.AsyncSetDataSource();
        }

        /// <summary>
        /// 执行结果点击回调
        /// </summary>
        private void MyTreeMaterial_ResultClicked(ExTreeMaterialItem obj)
        { }

        //下载按钮点击
        private void MyTreeMaterial_DownloadClicked(ExTreeMaterialItem data)
        {
            try
            {
                // This is wired as DownloadClick on account and group nodes; in both cases the
                // dialog opens for the node's account id, since group nodes carry their account's
                // AccId.
                TrackingManager.ClickAsync(ETrackCode.ToolbarSwitchDetail, 1001000, "数据同步", "左侧马上下载");
                ShellWindow.PopupShowDialog("数据同步", new DownloadPlanSelector(data.AccId), Application.Current.MainWindow);
            }
            catch (Exception e)
            {
                Ioc.GetLog().Error("刷新超级直播按钮执行失败", e);
            }
        }

        /// <summary>
        /// 可选定树选择项更变回调
        /// </summary>
        private void MyTreeMaterial_MaterialSelectedChanged()
        {
            try
            {
                // With no subscriber no filter is built, but the download cache is still dropped
                // so that GetDownFilter rebuilds from the new selection.
                if (this.SelectedChanged == null)
                {
                    _selectItem = null;
                    return;
                }

                Stopwatch sw = new Stopwatch();
                sw.Start();
                Dictionary<string, MLeftTreeFilter> filterList = GetSelectedFilter();
                sw.Stop(); var elapsed1 = sw.Elapsed;

                // Subscribers get one MLeftTreeFilter per account node key found anywhere in the
                // selection.
                this.SelectedChanged(filterList.Values.ToList());
                // The cache is cleared only after the callback returns, so a GetDownFilter call
                // made inside the callback still sees whatever map was cached before this change.
                _selectItem = null;
            }
            catch (Exception ex)
            {
                Ioc.GetLog().Error("值传递失败- ", ex);
            }
        }

        /// <summary>
        /// 获得选择树的过滤
        /// </summary>
        private Dictionary<string, MLeftTreeFilter> GetSelectedFilter()
        {
            // Filters are keyed by the account node's Key and filled in three passes, deepest
            // level first: plans (level 2), then groups (level 1), then accounts (level 0). The
            // order matters because each later pass reads what the earlier ones put into
            // HalfFirstLevelIds, FirstLevelIds and Ids.
            Dictionary<string, MLeftTreeFilter> list = new Dictionary<string, MLeftTreeFilter>();
            try
            {
                // While a search is active, a node's IsChecked is trusted only if the child-count
                // checks below also pass.
                bool _isSearch = MyTreeMaterial.IsSearchText;

                //账户层级
                List<string> _3keyItems = MyTreeMaterial.GetSelectedKeys(2, false);
                // Level 2 here means plan nodes; each one's parent is its group and its
                // grandparent is its account.
                if (_3keyItems != null && _3keyItems.Count > 0)
                {
                    // Holds the GetChildAllSelect answer for each group key, so each group is
                    // checked at most once per call.
                    Dictionary<string, bool> childCheckResult = new Dictionary<string, bool>();
                    foreach (string _3Key in _3keyItems)
                    {
                        ExTreeMaterialItem _3Data = MyTreeMaterial.GetData(_3Key);
                        if (_3Data != null)
                        {
                            ExTreeMaterialItem _2Data = MyTreeMaterial.GetParentData(_3Key);
                            if (_2Data != null)
                            {
                                ExTreeMaterialItem _1Data = MyTreeMaterial.GetParentData(_2Data.Key);
                                if (_1Data != null)
                                {
                                    MLeftTreeFilter filter;
                                    // A filter created in this pass gets all three lists, and the
                                    // later passes rely on them when they test Ids and
                                    // HalfFirstLevelIds.
                                    if (!list.TryGetValue(_1Data.Key, out filter))
                                    {
                                        filter = new MLeftTreeFilter()
                                        {
                                            accId = _1Data.AccId,
                                            plat = _1Data.Platform,
                                            FirstLevelIds = new List<long>(),
                                            Ids = new List<long>(),
                                            HalfFirstLevelIds = new List<long>(),
                                        };
                                        list[_1Data.Key] = filter;
                                    }

                                    if (_isSearch && !childCheckResult.ContainsKey(_2Data.Key))
                                    {
                                        //获取是否自动化选择的条件子项已经全部选择（主要用于展示子项变更过载的类别在过滤时不予过滤）
                                        childCheckResult[_2Data.Key] = GetChildAllSelect(_2Data.Key);
                                    }

                                    bool? isCheck = _2Data.IsChecked;
                                    // Example: group G1 has plans P1 and P2, both checked, and no
                                    // search is active → G1 goes into FirstLevelIds once and
                                    // neither plan id is recorded. If only P1 is checked and G1 is
                                    // not IsChecked true → G1 goes into HalfFirstLevelIds and P1
                                    // into Ids.
                                    if (isCheck == true && (!_isSearch || childCheckResult[_2Data.Key]))
                                    {
                                        //勾选状态为全选-实际子项全选（主要用于展示子项变更过载的问题不予过滤）
                                        if (!list[_1Data.Key].FirstLevelIds.Contains(_2Data.MaterialId))
                                        {
                                            list[_1Data.Key].FirstLevelIds.Add(_2Data.MaterialId);
                                        }
                                    }
                                    else
                                    {
                                        if (!list[_1Data.Key].HalfFirstLevelIds.Contains(_2Data.MaterialId))
                                        {
                                            list[_1Data.Key].HalfFirstLevelIds.Add(_2Data.MaterialId);
                                        }
                                        // Plan ids are added without a duplicate check; each
                                        // selected key is visited once per call.
                                        list[_1Data.Key].Ids.Add(_3Data.MaterialId);
                                    }
                                }
                            }
                        }
                    }
                }

                //一级
                List<string> _1keyItems = MyTreeMaterial.GetSelectedKeys(1, false);
                // A filter first created in this pass has only FirstLevelIds; HalfFirstLevelIds
                // and Ids stay null, and the null checks below and in the account pass allow for
                // that.
                if (_1keyItems != null && _1keyItems.Count() > 0)
                {
                    foreach (string _1Key in _1keyItems)
                    {
                        ExTreeMaterialItem _1Data = MyTreeMaterial.GetData(_1Key);
                        if (_1Data != null)
                        {
                            ExTreeMaterialItem ADate = MyTreeMaterial.GetParentData(_1Key);
                            if (ADate != null)
                            {
                                MLeftTreeFilter filter;
                                if (!list.TryGetValue(ADate.Key, out filter))
                                {
                                    filter = new MLeftTreeFilter()
                                    {
                                        accId = ADate.AccId,
                                        plat = ADate.Platform,
                                        FirstLevelIds = new List<long>()
                                    };
                                    list[ADate.Key] = filter;
                                }
                                //主要用于处理类似千川新建出计划/创意、但搜索时却都认为被选上的问题
                                if (list[ADate.Key].HalfFirstLevelIds == null || !list[ADate.Key].HalfFirstLevelIds.Contains(_1Data.MaterialId))
                                {
                                    if (!list[ADate.Key].FirstLevelIds.Contains(_1Data.MaterialId))
                                    {
                                        list[ADate.Key].FirstLevelIds.Add(_1Data.MaterialId);
                                    }
                                }
                            }
                        }
                    }
                }

                //账户
                List<string> acckeyItems = MyTreeMaterial.GetSelectedKeys(0, false);
                // The account pass may widen a filter to the whole account by setting
                // FirstLevelIds to null.
                if (acckeyItems != null && acckeyItems.Count() > 0)
                {
                    foreach (string acckey in acckeyItems)
                    {
                        ExTreeMaterialItem ADate = MyTreeMaterial.GetData(acckey);
                        if (ADate != null)
                        {
                            MLeftTreeFilter filter;
                            if (!list.TryGetValue(ADate.Key, out filter))
                            {
                                // A filter created only in this pass keeps FirstLevelIds, Ids and
                                // HalfFirstLevelIds null.
                                filter = new MLeftTreeFilter()
                                {
                                    accId = ADate.AccId,
                                    plat = ADate.Platform,
                                };
                                list[ADate.Key] = filter;
                            }
                            //如果存在三级 则全选判定由三级结果判断
                            if (list[ADate.Key].Ids == null || list[ADate.Key].Ids.Count <= 0)
                            {
                                //***说明是二级有部分选择情况 需要判断是否要全部全选***
                                if (list[ADate.Key].FirstLevelIds != null && list[ADate.Key].FirstLevelIds.Count > 0)
                                {
                                    //判断二级是否全部选择
                                    bool? isCheck = ADate.IsChecked;
                                    if (_isSearch)
                                    {
                                        // During a search the account counts as whole only if
                                        // IsCheckedTrueAll agrees: every source group must be
                                        // visible and FirstLevelIds must hold as many ids as there
                                        // are groups.
                                        isCheck = IsCheckedTrueAll(ADate.Key, list[ADate.Key].FirstLevelIds);
                                    }
                                    if (isCheck == true)
                                    {
                                        // A null FirstLevelIds here stands for every group of the
                                        // account. Example: an account with groups G1 and G2, both
                                        // in FirstLevelIds, and IsChecked true → FirstLevelIds
                                        // becomes null.
                                        list[ADate.Key].FirstLevelIds = null;
                                    }
                                }
                            }
                        }
                    }
                }

                return list;
            }
            catch (Exception ex)
            {
                Ioc.GetLog().Error("获得选择树的过滤信息失败", ex);
                // On an exception the partly filled dictionary is returned, not an empty one.
                return list;
            }
        }

        /// <summary>
        /// 判断某二级子节点是否全选
        /// </summary>
        /// <param name="selectKey">选择的节点Key</param>
        /// <returns></returns>
        private bool GetChildAllSelect(string selectKey)
        {
            List<string> totalListKeys = MyTreeMaterial.GetSourceChildKeys(selectKey);
            if (totalListKeys == null)
            {
                totalListKeys = new List<string>();
            }

            List<string> viewListKeys = MyTreeMaterial.GetViewChildKeys(selectKey);
            if (viewListKeys == null)
            {
                viewListKeys = new List<string>();
            }
            //无子项或子项全选均判定为全选
            if (totalListKeys.Count == viewListKeys.Count)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 判断某三级子节点是否全选
        /// </summary>
        /// <param name="selectKey">选择的节点Key</param>
        /// <param name="checkItems">被选择的子节点</param>
        /// <returns></returns>
        private bool IsCheckedTrueAll(string selectKey, List<long> checkItems)
        {
            List<string> totalListKeys = MyTreeMaterial.GetSourceChildKeys(selectKey) ?? new List<string>();
            List<string> viewListKeys = MyTreeMaterial.GetViewChildKeys(selectKey) ?? new List<string>();
            // Null lookups count as empty, so a node with no children and a null or empty
            // checkItems gives true.
            if (checkItems == null)
            {
                checkItems = new List<long>();
            }

            //无子项或子项全选均判定为全选
            if (totalListKeys.Count == viewListKeys.Count && totalListKeys.Count == checkItems.Count)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 执行从素材加载树团
        /// </summary>
        /// <returns></returns>
        private List<ExTreeMaterialItem> MyTreeMaterial_LoadFromGroup(ExTreeMaterialItem node)
        {
            try
            {
                List<ExTreeMaterialItem> list = new List<ExTreeMaterialItem>();
                //组
                var groupFields = new SqlColumn[] { Group.GroupId, GroupList.GroupName, Group.Status };
                //计划
                var palnFields = new SqlColumn[] { Plan.PlanId, PlanList.PlanName, Plan.Pause };

                // Only the listed group and plan columns are requested.
                var dReader = BGroup.Select(node.AccId, groupFields);
                // When there is no reader or no rows, the method returns an empty list rather than
                // null.
                if (dReader == null || dReader.Read().Count() == 0)
                {
                    return new List<ExTreeMaterialItem>();
                }

                // The result is flat: each group is followed by its own plans, and the parent link
                // comes from the ExTreeMaterialItem constructor argument.
                foreach (var group in dReader.Read())
                {
                    ExTreeMaterialItem pItem = new ExTreeMaterialItem(node);
                    pItem.AccId = node.AccId;
                    // Column values are cast to string before conversion, so a value that is not a
                    // string throws, and the catch below then returns an empty list.
                    pItem.MaterialId = MyConvert.ToLong((string)group[Group.GroupId]);
                    pItem.Platform = node.Platform;
                    pItem.Name = group[GroupList.GroupName].ToString();
                    // A group is marked paused when its Status is 1; a plan is marked paused when
                    // its Pause column is 1.
                    pItem.Pause = MyConvert.ToInt((string)group[Group.Status]) == 1;
                    pItem.Error = string.Empty;
                    pItem.Tag = null;
                    pItem.Level = 1;
                    // Only group nodes get the download and result click handlers; plan nodes
                    // leave them unset.
                    pItem.DownloadClick = MyTreeMaterial_DownloadClicked;
                    pItem.ErrorClick = MyTreeMaterial_ResultClicked;
                    list.Add(pItem);
                    // Plans are queried once per group, so an account with N groups costs one
                    // group query plus N plan queries.
                    var materialReader = BPlan.LeftTreeSelect(node.AccId, pItem.MaterialId, palnFields);
                    if (materialReader != null)
                    {
                        foreach (var material in materialReader.Read())
                        {
                            ExTreeMaterialItem cItem = new ExTreeMaterialItem(pItem);
                            cItem.AccId = node.AccId;
                            cItem.MaterialId = MyConvert.ToLong((string)material[Plan.PlanId]);
                            cItem.Platform = node.Platform;
                            cItem.Name = material[PlanList.PlanName].ToString();
                            cItem.Pause = MyConvert.ToInt((string)material[Plan.Pause]) == 1;
                            cItem.Error = string.Empty;
                            cItem.Tag = null;
                            cItem.Level = 2;
                            list.Add(cItem);
                        }
                    }
                }

                return list;
            }
            catch (Exception ex)
            {
                Ioc.GetLog().Error("执行素材加载树素材失败", ex);
                return new List<ExTreeMaterialItem>();
            }
        }
        /// <summary>
        /// 执行从账户加载树账户
        /// </summary>
        /// <returns></returns>
        private List<ExTreeMaterialItem> MyTreeMaterial_LoadFromArccount()
        {
            try
            {
                List<ExTreeMaterialItem> DataSource = new List<ExTreeMaterialItem>();
                //账户来源A1平台 转化成为树A1平台
                foreach (var item in AppConfig.AccountList)
                {
                    // Aid is a string in the account list and is converted to the numeric id used
                    // for both AccId and MaterialId.
                    long accId = MyConvert.ToLong(item.Aid);
                    // Only accounts for which AppConfig.IsFilterAcc returns true get a node.
                    if (!AppConfig.IsFilterAcc((int)item.Plat, accId))
                        continue;

                    ExTreeMaterialItem i = new ExTreeMaterialItem(null);
                    i.AccId = accId;
                    // An account node also uses the account id as its MaterialId; AddAccountItem
                    // and DeleteAccItems find account nodes by that value.
                    i.MaterialId = accId;
                    i.Platform = (int)item.Plat;
                    i.Name = $"{item.AName}(追踪号{item.Aid})";
                    i.Pause = false;
                    i.Error = string.Empty;
                    i.Tag = null;
                    i.Level = 0;
                    i.DownloadClick = MyTreeMaterial_DownloadClicked;
                    i.ErrorClick = MyTreeMaterial_ResultClicked;
                    DataSource.Add(i);
                }
                return DataSource;

            }
            catch (Exception ex)
            {
                Ioc.GetLog().Error("执行Account加载树帐户失败.", ex);
                // Unlike the group loader, this loader returns null on failure instead of an empty
                // list.
                return null;
            }
        }
        /// <summary>
        /// 重新加载账户树
        /// </summary>
        internal void ReloadAccTree(object obj)
        {
            MyTreeMaterial.AsyncSetDataSource();
        }
        /// <summary>
        /// 反射添加账户的方式
        /// </summary>
        /// <param name="plat"></param>
        /// <param name="accId"></param>
        internal void AddAccountItem(int plat, long accId)
        {
            try
            {
                // The work runs on a pool thread, so the method returns before the reload
                // finishes.
                Task.Run(() =>
                {
                    string expanKey = null;
                    // Only level-0 nodes are scanned; the first one with the same platform and
                    // account id decides whether the node counts as expanded.
                    foreach (JwTreeViewItemV2 item in MyTreeMaterial.GetDataList(0))
                    {
                        ExTreeMaterialItem accData = item.Tag as ExTreeMaterialItem;
                        if (accData == null || accData.Platform != plat || accData.MaterialId != accId)
                        {
                            continue;
                        }

                        expanKey = item.IsExpanded ? item.Key : null;
                        break;
                    }

                    // The expansion state is captured before ReLoadAccItem and reapplied
                    // afterwards; a node that was collapsed or not found is left alone.
                    MyTreeMaterial.ReLoadAccItem(plat, accId);
                    if (!string.IsNullOrEmpty(expanKey))
                    {
                        this.MyTreeMaterial.SetExpand(expanKey);
                    }
                });
            }
            catch (Exception ex)
            {
                Ioc.GetLog().Error("执行LOAD_ADD!成功. ", ex);
            }
        }
        /// <summary>
        /// Builds level-0 nodes for the given accounts in the background and adds them with one
        /// AddAccItem call; unlike MyTreeMaterial_LoadFromArccount, it does not check
        /// AppConfig.IsFilterAcc.
        /// </summary>
        internal void AddAccItems(List<QuaveNor.Ellanix.V4.Account.AccItem> AddAccList)
        {
            try
            {
                Task.Run(delegate ()
                {
                    List<ExTreeMaterialItem> list = new List<ExTreeMaterialItem>();
                    foreach (QuaveNor.Ellanix.V4.Account.AccItem item in AddAccList)
                    {
                        long longId = MyConvert.ToLong(item.Aid);
                        ExTreeMaterialItem i = new ExTreeMaterialItem(null);
                        i.AccId = longId;
                        i.MaterialId = longId;
                        i.Platform = (int)item.Plat;
                        i.Name = $"{item.AName}(追踪号{item.Aid})";
                        i.DownloadClick = MyTreeMaterial_DownloadClicked;
                        i.ErrorClick = MyTreeMaterial_ResultClicked;
                        list.Add(i);
                    }
                    MyTreeMaterial.AddAccItem(list);
                });

            }
            catch (Exception ex)
            {
                Ioc.GetLog().Error("执行LOAD_ADD!成功. ", ex);
            }
        }
        internal void DeleteAccItems(List<QuaveNor.Ellanix.V4.Account.AccItem> AddAccList)
        {
            try
            {
                Task.Run(() =>
                {
                    foreach (QuaveNor.Ellanix.V4.Account.AccItem item in AddAccList)
                    {
                        long accId = MyConvert.ToLong(item.Aid);
                        // The lookup uses platform, account id, level 0 and a MaterialId equal to
                        // the account id, which matches how account nodes are built.
                        ExTreeMaterialItem accData = MyTreeMaterial.GetData((int)item.Plat, accId, 0, accId);
                        if (accData == null)
                        {
                            // An account that is not found is skipped; the later accounts are
                            // still deleted and Refresh is still called.
                            continue;
                        }
                        MyTreeMaterial.DeleteData(accData.Key, false);
                    }
                    // Each deletion passes false, and a single Refresh follows the whole loop.
                    this.MyTreeMaterial.Refresh();
                });
            }
            catch (Exception ex)
            {
                Ioc.GetLog().Error("执行DELETE_ADD失败. ", ex);
            }
        }
        private void Label_Version_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // Clicking the version label opens a web page; if that fails, the error is only
                // logged.
                Process.Start("https://vendor.example/brand/adperform/home/upload");
            }
            catch (Exception ex)
            {
                Ioc.GetLog().Error("OpenVersionWeb", ex);
            }
        }
        /// <summary>
        /// 获得选中的帐户
        /// </summary>
        /// <returns></returns>
        internal List<AccItem> GetSelectAccList()
        {
            //获得选中的帐户ID
            try
            {
                // Each checked account's AccId is split by BAccount.PlatAccIdPrase into a platform
                // and an account id, and both must match an entry in AppConfig.AccountList; ids
                // that fail to parse or match nothing are dropped.
                List<long> accList = new List<long>();
                List<AccItem> SelectAccList = new List<AccItem>();

                var items = MyTreeMaterial.GetSelectedDatas(0, true);
                if (items != null && items.Count > 0)
                {
                    accList = items.Select(a => a.AccId).ToList();
                    foreach (var item in accList)
                    {
                        int plat = 0;
                        long _AccID = 0;

                        if (BAccount.PlatAccIdPrase(item, out plat, out _AccID))
                        {
                            var account = AppConfig.AccountList.Find(a => a.Aid == _AccID.ToString() && (int)a.Plat == plat);
                            if (account != null)
                            {
                                SelectAccList.Add(account);
                            }
                        }
                    }

                }
                // Returns an empty list when nothing is checked and null only on an exception.
                return SelectAccList;
            }
            catch (Exception ex)
            {
                Ioc.GetLog().Error("执行账户管理器获得账户列表失败. ", ex);
                return null;

            }
        }

        /// <summary>
        /// 获得下载选中信息
        /// </summary>
        /// <returns></returns>
        internal ConcurrentDictionary<long, ConcurrentDictionary<long, List<long>>> GetDownFilter()
        {
            // The cached map is returned as it is until MaterialSelectedChanged clears it, so a
            // new selection is seen only after that callback has run.
            if (this._selectItem != null)
            {
                return this._selectItem;
            }

            // With no selection the method returns null and leaves the cache empty, so the next
            // call tries again.
            List<ExTreeMaterialItem> selectItem = this.MyTreeMaterial.GetSelectedDatas(false);
            if (selectItem == null || selectItem.Count == 0)
            {
                return null;
            }

            // Shape: account id → group id → plan ids. Example: checked A (level 0), G1 (level 1),
            // P1 and P2 (level 2, under G1) and G2 (level 1) → {A: {G1: [P1, P2], G2: []}}.
            this._selectItem = new ConcurrentDictionary<long, ConcurrentDictionary<long, List<long>>>();
            foreach (ExTreeMaterialItem item in selectItem)
            {
                long accId = item.AccId;
                if (!this._selectItem.ContainsKey(accId))
                {
                    this._selectItem[accId] = new ConcurrentDictionary<long, List<long>>();
                }
                // An account node only makes sure its account entry exists.
                if (item.Level == 0)
                {
                    continue;
                }

                long firstId = item.MaterialId;
                if (item.Level == 2)
                {
                    // A plan is filed under its parent group's id, so a plan whose group is not
                    // itself selected still creates an entry for that group.
                    firstId = item.Parent.MaterialId;
                }

                if (!this._selectItem[accId].ContainsKey(firstId))
                {
                    this._selectItem[accId][firstId] = new List<long>();
                }
                // A plan id appears at most once under its group.
                if (item.Level == 2 && !this._selectItem[accId][firstId].Contains(item.MaterialId))
                {
                    this._selectItem[accId][firstId].Add(item.MaterialId);
                }
            }
            return this._selectItem;
        }

        /// <summary>
        /// 设置正在加载动画
        /// </summary>
        private void SetLoadAnimaition(bool isLoading)
        {
            // The visibility change goes through InvokeHelper.BeginInvoke rather than being set
            // directly.
            InvokeHelper.BeginInvoke(() =>
            {
                Image_Loading.Visibility = isLoading ? Visibility.Visible : Visibility.Collapsed;
            });
        }

        //账户树开始加载
        private void StartLoadTree()
        {
            // Wired to StartLoadAccData in Init; shows the loading image.
            SetLoadAnimaition(true);
        }

        //账户树加载完毕
        private void FinishLoadTree()
        {
            // Wired to FinishLoadAccData in Init; hides the loading image again.
            SetLoadAnimaition(false);
        }
    }
}
