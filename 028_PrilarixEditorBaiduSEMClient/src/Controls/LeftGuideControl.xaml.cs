/*
 * Drives the left-hand account tree (MyTreeMaterial): it supplies the tree with level-0 accounts
 * from AppConfig.AccountList and, on demand, level-1 plans and level-2 groups read through BPlan,
 * BGroup and a raw keyword query, styling each node from its Tag column. When the checked nodes
 * change, the selection is turned into one MLeftTreeFilter per account and pushed through
 * callLvSelect, and a nested account → plan → group dictionary is cached in selectedDatas until
 * the next change. Other screens call the internal and public methods to reload, add or delete
 * accounts and to patch names, pause flags and font styling of nodes found by key. filterAccItems
 * limits which accounts load and is locked on every access because loading and refreshing run on
 * background tasks. The constructor must run Init so that every tree delegate is wired before the
 * first load.
 */
using Prilarix.Control;
using static Prilarix.Data.V3.Sem;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Editor.BaiduSEM.Bll;
using Prilarix.Login.V4;
using QuaveNor.Ellanix.V4;
using static QuaveNor.Ellanix.V4.Account;
using Prilarix.ExControl;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Prilarix.Editor.BaiduSEM.Client.Controls.Download;
using Prilarix.Editor.BaiduSEM.Model;
using Application = System.Windows.Application;
using System.Text.RegularExpressions;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    /// <summary>
    /// LeftGuideControl.xaml 的交互逻辑
    /// </summary>
    public partial class LeftGuideControl : UserControl
    {
        /// <summary>
        /// 已选择数据
        /// </summary>
        List<ExTreeMaterialItem> cacheSelectedDatas = new List<ExTreeMaterialItem>();
        /// <summary>
        /// 新增账户
        /// KEY平台  VALUE 账户ID
        /// </summary>
        Dictionary<int, List<long>> filterAccItems = new Dictionary<int, List<long>>();
        /// <summary>
        /// Receives the filters built by GetFilters each time the tree selection changes; while it
        /// is null a selection change only clears the cached selectedDatas.
        /// </summary>
        internal Action<List<MLeftTreeFilter>> callLvSelect;
        /// <summary>
        /// 已选择的账户-计划-组缓存
        /// </summary>
        ConcurrentDictionary<long, ConcurrentDictionary<long, List<long>>> selectedDatas;

        /// <summary>
        /// InitializeComponent has to come first because Init reads the named XAML elements
        /// (MyTreeMaterial, the buttons, the labels), which exist only after the markup is loaded.
        /// </summary>
        public LeftGuideControl()
        {
            InitializeComponent();

            Init();
        }

        #region 方法和事件
        private void Init()
        {
            // The tree calls these around account loading; SetLoading posts to the UI thread, so
            // the tree may call them from a worker thread.
            MyTreeMaterial.StartLoadAccData = () => SetLoading(true);
            MyTreeMaterial.FinishLoadAccData = () => SetLoading(false);

            // The tree pulls its data through these two delegates: accounts for the root level and
            // plans plus groups beneath a node; both pass through IsLoadAcc, so the account filter
            // applies to every load.
            MyTreeMaterial.AsyncLoadAccData = AsyncLoadAccData;
            MyTreeMaterial.AsyncLoadMaterialData = AsyncLoadMaterialData;

            // Every selection change rebuilds the filters and clears the cached selection
            // dictionary.
            MyTreeMaterial.SelectedChanged += MyTreeMaterial_SelectedChanged;

            // Search matches only on the node's material id, and sorting floats pinned accounts to
            // the top.
            MyTreeMaterial.TextSearchCustom = TextSearchCustom;
            MyTreeMaterial.SortCustom = ViewTreeSortCustom;
            this.Button_DownLoadAll.Click += Button_DownLoadAll_Click;
            this.Button_Top.Click += Button_Top_Click;
            // When ProgramVersion is null the ?. yields null, and string concatenation treats that
            // as empty, so only the fixed prefix is shown.
            Label_Version.Content = "推广助手v2.0" + AppConfig.ProgramVersion?.ToString();
            // Clicking the version label opens a web page through the shell.
            Label_Version.MouseLeftButtonDown += Label_Version_MouseLeftButtonDown;
        }

        /// <summary>
        /// Reorders only when accounts have been pinned and the list holds every node (Count equals
        /// TotalCount), so partial or filtered lists keep the tree's order. Each pinned account,
        /// taken in cacheSelectedDatas order, is moved to position i. Example: pins [C, A] and
        /// items [A, B, C]: at i = 0 C moves to the front giving [C, A, B]; at i = 1 A is already
        /// at index 1, so the result is [C, A, B]. PinToTop inserts at the front, so the most
        /// recently pinned account ends up first.
        /// </summary>
        private List<JwTreeViewItemV2> ViewTreeSortCustom(List<JwTreeViewItemV2> items)
        {
            if (cacheSelectedDatas.Any() && items != null && items.Count > 0 && items.Count == MyTreeMaterial.TotalCount)
            {
                for (int i = 0; i < cacheSelectedDatas.Count; i++)
                {
                    // Matches on AccId among root nodes rather than by reference, so an account
                    // node that was rebuilt by a reload still finds its pin.
                    JwTreeViewItemV2 item = items.Find(p => p.Level == 0 && (p.Tag as ExTreeMaterialItem).AccId == cacheSelectedDatas[i].AccId);
                    if (item != null)
                    {
                        int index = items.IndexOf(item);
                        // Remove and then Insert moves the node to slot i; a node already in place
                        // is left alone.
                        if (index != i)
                        {
                            items.Remove(item);
                            items.Insert(i, item);
                        }
                    }
                }
            }


            return items;
        }

        /// <summary>
        /// 账户树搜索
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        private bool TextSearchCustom(string search, JwTreeViewItemV2 item)
        {
            if (item == null || item.Tag == null)
            {
                return false;
            }

            if ((item.Tag as ExTreeMaterialItem).MaterialId.ToString().Contains(search))
            {
                return true;
            }
            return false;
        }

        private void Label_Version_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            Process.Start("https://www.vendor.example/zudu/baidusem.aspx");
        }

        /// <summary>
        /// 表头置顶
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Top_Click(object sender, RoutedEventArgs e)
        {
            // The tracking call is not awaited; any exception from the scroll is only logged.
            try
            {
                TrackingManager.ClickAsync(ETrackCode.BaseOperate, 1007000, "账户树-顶部箭头", "");
                if (this.MyTreeMaterial.Items != null && this.MyTreeMaterial.Items.Count > 0)
                {
                    // Scrolls to the first item of the tree's Items collection, which after
                    // ViewTreeSortCustom is a pinned account when any account is pinned.
                    this.MyTreeMaterial.ScrollIntoView(this.MyTreeMaterial.Items[0]);
                }
            }
            catch (Exception ex)
            {
                log4net.LogManager.GetLogger("账户树-顶部箭头").Error("异常", ex);
            }
        }

        /// <summary>
        /// 批量下载按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_DownLoadAll_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Each selected item carries its own AccId, so plan and group nodes also
                // contribute the id of their account.
                List<ExTreeMaterialItem> items = MyTreeMaterial.GetSelectedDatas();
                // With nothing selected the user gets a tip and no dialog opens.
                if (items == null || items.Count <= 0)
                {
                    MsgHelper.Tip("未选中账户", "操作提示");
                    return;
                }

                List<long> accIds = items.Select(p => p.AccId).ToList();

                TrackingManager.ClickAsync(ETrackCode.BaseOperate, 1001000, "账户树-批量下载", "批量下载");
                // Opens the bulk download dialog modally, owned by the main window, for the
                // collected account ids.
                ShellWindow.PopupShowDialog("批量下载", new Download.DownloadMulti(accIds), Application.Current.MainWindow);
            }
            catch (Exception ex)
            {
                log4net.LogManager.GetLogger("批量下载").Error("异常", ex);
            }
        }

        /// <summary>
        /// Lets other code start the same flow as the bulk download button; the handler never reads
        /// sender or e, so passing null for both is harmless.
        /// </summary>
        internal void GotoDownloadAll()
        {
            Button_DownLoadAll_Click(null, null);
        }
        /// <summary>
        /// 数据错误时
        /// </summary>
        /// <param name="item"></param>
        private void MyTreeMaterial_ErrorClick(ExTreeMaterialItem item)
        {

        }

        /// <summary>
        /// 下载点击时
        /// </summary>
        /// <param name="item"></param>
        private void MyTreeMaterial_DownloadClick(ExTreeMaterialItem item)
        {
            try
            {
                // Wired as DownloadClick on account and plan nodes; it opens the same dialog as
                // the bulk button, with a one-element list holding the node's account.
                TrackingManager.ClickAsync(ETrackCode.BaseOperate, 1001000, "账户树-批量下载", "批量下载");
                ShellWindow.PopupShowDialog("批量下载", new Controls.Download.DownloadMulti(new List<long>() { item.AccId }), Application.Current.MainWindow);
            }
            catch (Exception ex)
            {
                log4net.LogManager.GetLogger("单条物料下载").Error("异常", ex);
            }
        }
        /// <summary>
        /// Moves the account to the front of the pin list; removing it first keeps each account in
        /// the list once. Refresh makes the tree sort again, so ViewTreeSortCustom applies the new
        /// order.
        /// </summary>
        private void MyTreeMaterial_PinToTopClick(ExTreeMaterialItem item)
        {
            try
            {
                if (cacheSelectedDatas.Contains(item))
                {
                    cacheSelectedDatas.Remove(item);
                }
                cacheSelectedDatas.Insert(0, item);
                MyTreeMaterial.Refresh();
            }
            catch (Exception ex)
            {
                log4net.LogManager.GetLogger("置顶").Error("异常", ex);
            }
        }

        /// <summary>
        /// selectedDatas is cleared on both paths, and after the callback has run, so anything
        /// cached during the callback is dropped and the next SelectedValuePairs call rebuilds from
        /// the new selection.
        /// </summary>
        private void MyTreeMaterial_SelectedChanged()
        {
            try
            {
                if (callLvSelect == null)
                {
                    selectedDatas = null;
                    return;
                }
                Dictionary<string, MLeftTreeFilter> filters = GetFilters();
                callLvSelect(filters.Values.ToList());

                selectedDatas = null;
            }
            catch (Exception ex)
            {
                log4net.LogManager.GetLogger("账户点击").Error("异常", ex);
            }
        }

        /// <summary>
        /// Builds one filter per account key in three passes, from the bottom up: groups (level 2),
        /// then plans (level 1), then accounts (level 0). The order matters: the plan pass skips
        /// plans the group pass marked as partly selected, and the account pass may set PlanIds to
        /// null once whole plans are known. In the result, PlanIds lists fully chosen plans,
        /// HalfPlanIds together with Ids lists partly chosen plans and their chosen groups, and a
        /// null PlanIds stands for the whole account. On an exception the filters built so far are
        /// returned.
        /// </summary>
        private Dictionary<string, MLeftTreeFilter> GetFilters()
        {
            Dictionary<string, MLeftTreeFilter> filters = new Dictionary<string, MLeftTreeFilter>();

            try
            {
                // While a text search is active a node's checked state reflects only its visible
                // children, so full selection is verified by comparing source and visible child
                // counts.
                bool isSearchText = MyTreeMaterial.IsSearchText;
                #region 关键词 创意
                var keySelected = MyTreeMaterial.GetSelectedKeys(2);
                if (keySelected != null && keySelected.Count > 0)
                {
                    // Caches the full-selection check per plan key, because many selected groups
                    // share the same plan.
                    Dictionary<string, bool> dicSourcePlan = new Dictionary<string, bool>();
                    foreach (string key in keySelected)
                    {
                        ExTreeMaterialItem group = MyTreeMaterial.GetData(key);
                        if (group == null)
                        {
                            continue;
                        }

                        // Walks from the group to its plan and then to its account; if either
                        // parent is missing the group is skipped.
                        ExTreeMaterialItem plan = MyTreeMaterial.GetParentData(key);
                        if (plan == null)
                        {
                            continue;
                        }

                        ExTreeMaterialItem acc = MyTreeMaterial.GetParentData(plan.Key);
                        if (acc == null)
                        {
                            continue;
                        }

                        MLeftTreeFilter filter;
                        // A filter first created in this pass gets all three lists, so the adds
                        // below never meet a null list.
                        if (!filters.TryGetValue(acc.Key, out filter))
                        {
                            filter = new MLeftTreeFilter();
                            filter.accId = acc.AccId;
                            filter.plat = acc.Platform;
                            filter.PlanIds = new List<long>();
                            filter.Ids = new List<long>();
                            filter.HalfPlanIds = new List<long>();

                            filters[acc.Key] = filter;
                        }
                        if (isSearchText)
                        {
                            if (!dicSourcePlan.ContainsKey(plan.Key))
                            {
                                dicSourcePlan[plan.Key] = IsSourceAllSelected(plan.Key);
                            }
                        }
                        // The group counts on its own when its plan is not fully checked, or when
                        // a search hides some of the plan's groups; otherwise the whole plan goes
                        // into PlanIds. Example: plan P has 3 groups, a search shows 2 and both
                        // are checked; P.IsChecked is true but 3 source children differ from 2
                        // visible ones, so P goes into HalfPlanIds and the two groups into Ids.
                        if (plan.IsChecked != true || (isSearchText && !dicSourcePlan[plan.Key]))
                        {

                            if (!filters[acc.Key].HalfPlanIds.Contains(plan.MaterialId))
                            {
                                filters[acc.Key].HalfPlanIds.Add(plan.MaterialId);
                            }
                            filters[acc.Key].Ids.Add(group.MaterialId);
                            // Distinct after each add keeps the id lists free of repeats; PlanIds
                            // is treated the same way below.
                            filters[acc.Key].Ids = filters[acc.Key].Ids.Distinct().ToList();
                        }
                        else
                        {
                            filters[acc.Key].PlanIds.Add(plan.MaterialId);
                            filters[acc.Key].PlanIds = filters[acc.Key].PlanIds.Distinct().ToList();
                        }
                    }
                }
                #endregion

                #region 计划
                // Plan pass: handles plans that are checked in their own right.
                var planKeySelected = MyTreeMaterial.GetSelectedKeys(1);
                if (planKeySelected != null && planKeySelected.Count() > 0)
                {
                    foreach (string key in planKeySelected)
                    {
                        ExTreeMaterialItem plan = MyTreeMaterial.GetData(key);
                        if (plan == null)
                        {
                            continue;
                        }

                        ExTreeMaterialItem acc = MyTreeMaterial.GetParentData(key);
                        if (acc == null)
                        {
                            continue;
                        }

                        MLeftTreeFilter filter;
                        // A filter created here gets only PlanIds; HalfPlanIds and Ids stay null,
                        // which is why the check below tests HalfPlanIds for null.
                        if (!filters.TryGetValue(acc.Key, out filter))
                        {
                            filter = new MLeftTreeFilter();
                            filter.accId = acc.AccId;
                            filter.plat = acc.Platform;
                            filter.PlanIds = new List<long>();

                            filters[acc.Key] = filter;
                        }

                        // A plan already recorded as partly selected by the group pass is not
                        // widened into a full plan.
                        if (filters[acc.Key].HalfPlanIds == null || !filters[acc.Key].HalfPlanIds.Contains(plan.MaterialId))
                        {
                            if (!filters[acc.Key].PlanIds.Contains(plan.MaterialId))
                            {
                                filters[acc.Key].PlanIds.Add(plan.MaterialId);
                            }
                        }
                    }
                }
                #endregion

                #region 账户
                // Account pass: decides whether the chosen whole plans actually cover the entire
                // account.
                var accKeySelected = MyTreeMaterial.GetSelectedKeys(0);
                if (accKeySelected != null && accKeySelected.Count() > 0)
                {
                    foreach (string key in accKeySelected)
                    {
                        ExTreeMaterialItem acc = MyTreeMaterial.GetData(key);
                        if (acc == null)
                        {
                            continue;
                        }
                        MLeftTreeFilter filter;
                        // A filter created here leaves every list null, so PlanIds is null for an
                        // account chosen with nothing below it.
                        if (!filters.TryGetValue(acc.Key, out filter))
                        {
                            filter = new MLeftTreeFilter();
                            filter.accId = acc.AccId;
                            filter.plat = acc.Platform;

                            filters[acc.Key] = filter;
                        }

                        //验证是否是半选状态
                        if ((filters[acc.Key].Ids == null || filters[acc.Key].Ids.Count <= 0) && (filters[acc.Key].PlanIds != null && filters[acc.Key].PlanIds.Count() > 0))
                        {
                            // Without a search the account's own checked state decides; under a
                            // search every source plan must be visible and chosen.
                            bool? isAllSelected = acc.IsChecked;
                            if (isSearchText)
                            {
                                isAllSelected = IsSourceAllSelected(acc.Key, filters[acc.Key].PlanIds);
                            }

                            if (isAllSelected == true)
                            {
                                // Setting PlanIds to null means the whole account. Example: 4
                                // plans, all checked, no search, gives null; a search showing 3 of
                                // the 4 gives counts 4, 3 and 3, so PlanIds keeps the 3 ids.
                                filters[acc.Key].PlanIds = null;
                            }
                        }
                    }
                }
                #endregion

                return filters;
            }
            catch (Exception ex)
            {
                log4net.LogManager.GetLogger("获取左侧过滤条件").Error("异常", ex);
                return filters;
            }
        }


        /// <summary>
        /// True only when the node's source child count, visible child count and the number of
        /// chosen plans are all equal; a null list counts as empty. Only counts are compared, not
        /// ids. Example: 5 sources, 5 visible and 4 plans gives false.
        /// </summary>
        private bool IsSourceAllSelected(string key, List<long> plans)
        {
            List<string> sources = MyTreeMaterial.GetSourceChildKeys(key) ?? new List<string>();
            List<string> views = MyTreeMaterial.GetViewChildKeys(key) ?? new List<string>();
            if (plans == null)
            {
                plans = new List<long>();
            }
            if (sources.Count == views.Count && sources.Count == plans.Count)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// True when every source child of the node is also visible; when both lists are null the
        /// counts are 0 and 0, so the result is true.
        /// </summary>
        private bool IsSourceAllSelected(string key)
        {

            List<string> sources = MyTreeMaterial.GetSourceChildKeys(key);
            if (sources == null)
            {
                sources = new List<string>();
            }
            List<string> views = MyTreeMaterial.GetViewChildKeys(key) ?? new List<string>();
            if (sources.Count == views.Count)
            {
                return true;
            }

            return false;
        }


        /// <summary>
        /// 账户物料递归
        /// </summary>
        /// <param name="item"></param>
        private List<ExTreeMaterialItem> AsyncLoadMaterialData(ExTreeMaterialItem item)
        {
            try
            {
                List<ExTreeMaterialItem> exItems = new List<ExTreeMaterialItem>();
                // Rejects accounts that are not on EPlatform.Baidu or are outside the current
                // account filter.
                if (!IsLoadAcc(item.Platform, item.AccId))
                {
                    return exItems;
                }

                SqlColumn[] sqlColumns = new SqlColumn[] { Prilarix.Data.V3.Sem.PlanEditor.PlanId, Prilarix.Data.V3.Sem.PlanEditor.PlanName, Prilarix.Data.V3.Sem.PlanEditor.Pause, Prilarix.Data.V3.Sem.PlanEditor.Tag };
                SqlColumn[] sqlColumnsG = new SqlColumn[] { Prilarix.Data.V3.Sem.GroupEditor.GroupId, Prilarix.Data.V3.Sem.GroupEditor.GroupName, Prilarix.Data.V3.Sem.GroupEditor.Pause, Prilarix.Data.V3.Sem.GroupEditor.Tag };
                IEnumerable<DataReaderItem> planReader = null;
                // A level-1 node reloads only its own plan; any other level loads every plan of
                // the account.
                if (item.Level == 1)
                {
                    planReader = BPlan.Select(item.AccId, item.MaterialId, sqlColumns);
                }
                else
                {
                    planReader = BPlan.Select(item.AccId, sqlColumns);
                }
                if (planReader == null || planReader.Count() == 0)
                {
                    return new List<ExTreeMaterialItem>();
                }

                // Table index for the raw keyword query below, derived from the platform and the
                // account.
                var indexV3 = DBKeyHelper.GetTableIndex((int)EPlatform.Baidu, item.AccId);

                List<ExTreeMaterialItem> exPlans = new List<ExTreeMaterialItem>();
                foreach (DataReaderItem PlanItem in planReader)
                {
                    // Passing the account item as parent lets the tree place the plan under it and
                    // lets SelectedValuePairs walk back up.
                    ExTreeMaterialItem exItemPlan = new ExTreeMaterialItem(item);
                    exItemPlan.AccId = item.AccId;
                    exItemPlan.InnerAccId = item.InnerAccId;
                    // An id that cannot be converted becomes 0.
                    exItemPlan.MaterialId = MyConvert.ToLong(PlanItem[Prilarix.Data.V3.Sem.PlanEditor.PlanId], 0);
                    exItemPlan.Platform = item.Platform;
                    exItemPlan.Name = PlanItem[Prilarix.Data.V3.Sem.PlanEditor.PlanName].Value?.ToString();
                    // Pause is true only when the column value converts to 1.
                    exItemPlan.Pause = MyConvert.ToInt(PlanItem[Prilarix.Data.V3.Sem.PlanEditor.Pause], 0) == 1;
                    exItemPlan.Tag = null;
                    exItemPlan.Level = 1;
                    exItemPlan.DownloadClick = MyTreeMaterial_DownloadClick;
                    exItemPlan.ErrorClick = MyTreeMaterial_ErrorClick;
                    //PlanTag 1放弃推广 2重点推广
                    int tagV = MyConvert.ToInt(PlanItem[PlanEditor.Tag], 0);
                    // Plan tag 1 or 3 gives italic text, 3 adds strikethrough, 2 gives bold; any
                    // other value keeps the default style.
                    switch (tagV)
                    {
                        case 1:
                        case 3:
                            exItemPlan.TextFontStyle = FontStyles.Italic;
                            exItemPlan.TextDecorations = tagV == 3 ? TextDecorations.Strikethrough : null;
                            break;
                        case 2:
                            exItemPlan.TextFontWeight = FontWeights.Bold;
                            break;
                    }

                    exPlans.Add(exItemPlan);
                    // Groups are read per plan, so an account with N plans costs N group queries
                    // plus N keyword queries.
                    DataReader drGroup = BGroup.SelectByPlanId(item.AccId, exItemPlan.MaterialId, sqlColumnsG, EPlatform.Baidu);

                    if (drGroup != null)
                    {
                        List<long> hasCells = new List<long>();
                        Dictionary<long, ExTreeMaterialItem> cacheGroup = new Dictionary<long, ExTreeMaterialItem>();

                        foreach (DataReaderItem GroupItem in drGroup.Read())
                        {
                            // The plan item is the parent, which SelectedValuePairs uses to get
                            // the plan id of a group.
                            ExTreeMaterialItem exItemGroup = new ExTreeMaterialItem(exItemPlan);
                            exItemGroup.AccId = item.AccId;
                            exItemGroup.InnerAccId = item.InnerAccId;
                            exItemGroup.MaterialId = (long)GroupItem[GroupEditor.GroupId];
                            exItemGroup.Platform = item.Platform;
                            exItemGroup.Name = (string)GroupItem[GroupEditor.GroupName];
                            exItemGroup.Pause = MyConvert.ToInt(GroupItem[Prilarix.Data.V3.Sem.PlanEditor.Pause], 0) == 1;
                            exItemGroup.Tag = null;
                            exItemGroup.Level = 2;

                            exPlans.Add(exItemGroup);

                            //定义没有权重级元素的计划需要从下级查找权重信息
                            if (exItemPlan.TextFontStyle == FontStyles.Italic)
                            {
                                exItemGroup.TextFontStyle = FontStyles.Italic;
                                if (exItemPlan.TextDecorations == TextDecorations.Strikethrough) exItemGroup.TextDecorations = TextDecorations.Strikethrough;
                            }
                            else
                            {
                                // Group tag 2 bolds the group, and tag 1 or 3 makes it italic (3
                                // with strikethrough); each of these also bolds the plan.
                                int groupTag = MyConvert.ToInt(GroupItem[GroupEditor.Tag], 0);
                                switch (groupTag)
                                {
                                    case 2:
                                        exItemPlan.TextFontWeight = FontWeights.Bold;
                                        exItemGroup.TextFontWeight = FontWeights.Bold;
                                        break;
                                    case 1:
                                    case 3:
                                        exItemPlan.TextFontWeight = FontWeights.Bold;

                                        exItemGroup.TextFontStyle = FontStyles.Italic;
                                        exItemGroup.TextDecorations = groupTag == 3 ? TextDecorations.Strikethrough : null;
                                        break;
                                    // Groups with no recognised tag are kept so the keyword query
                                    // can decide whether they are bold.
                                    default:
                                        hasCells.Add(exItemGroup.MaterialId);
                                        cacheGroup[exItemGroup.MaterialId] = exItemGroup;
                                        break;
                                }
                            }
                        }

                        //定义计划 分析下级是否有权重元素
                        string _sql = "SELECT distinct groupid FROM keyword WHERE groupid in (" + string.Join(",", hasCells) + ") AND Tag =2";
                        var kDr = Operation.ExecuteDataReader(indexV3, _sql);
                        if (kDr != null && kDr.Count > 0)
                        {
                            foreach (DataReaderItem dr in kDr.Read())
                            {
                                // A group with such a keyword becomes bold, and so does its plan.
                                var matItem = cacheGroup[(long)dr["groupid"]];
                                if (matItem != null)
                                {
                                    matItem.TextFontWeight = FontWeights.Bold;
                                    exItemPlan.TextFontWeight = FontWeights.Bold;
                                }
                            }
                        }
                    }
                }

                return exPlans;
            }
            catch (Exception ex)
            {
                log4net.LogManager.GetLogger("计划异步递归加载").Error("异常", ex);
                return new List<ExTreeMaterialItem>();
            }
        }

        /// <summary>
        /// 账户物料递归
        /// </summary>
        /// <param name="item"></param>
        private List<ExTreeMaterialItem> AsyncLoadMaterialDataSync(ExTreeMaterialItem item)
        {
            try
            {
                List<ExTreeMaterialItem> exItems = new List<ExTreeMaterialItem>();

                SqlColumn[] sqlColumns = new SqlColumn[] { Prilarix.Data.V3.Sem.PlanEditor.PlanId, Prilarix.Data.V3.Sem.PlanEditor.PlanName, Prilarix.Data.V3.Sem.PlanEditor.Pause, Prilarix.Data.V3.Sem.PlanEditor.Tag };
                SqlColumn[] sqlColumnsG = new SqlColumn[] { Prilarix.Data.V3.Sem.GroupEditor.GroupId, Prilarix.Data.V3.Sem.GroupEditor.GroupName, Prilarix.Data.V3.Sem.GroupEditor.Pause, Prilarix.Data.V3.Sem.GroupEditor.Tag };
                IEnumerable<DataReaderItem> planReader = BPlan.Select(item.AccId, item.MaterialId, sqlColumns);

                if (planReader == null || planReader.Count() == 0)
                {
                    return null;
                }

                var indexV3 = DBKeyHelper.GetTableIndex((int)EPlatform.Baidu, item.AccId);

                // Only the first row is used; the query is by one plan id.
                DataReaderItem PlanItem = planReader.FirstOrDefault();
                // Style and weight are reset first so a plan whose tag was cleared does not keep
                // its old italic or bold.
                item.TextFontStyle = FontStyles.Normal;
                item.TextFontWeight = FontWeights.Normal;
                item.MaterialId = MyConvert.ToLong(PlanItem[Prilarix.Data.V3.Sem.PlanEditor.PlanId], 0);
                item.Name = PlanItem[PlanEditor.PlanName].Value?.ToString();
                item.Pause = MyConvert.ToInt(PlanItem[Prilarix.Data.V3.Sem.PlanEditor.Pause], 0) == 1;
                item.Tag = null;
                item.Level = 1;
                item.DownloadClick = MyTreeMaterial_DownloadClick;
                item.ErrorClick = MyTreeMaterial_ErrorClick;
                //PlanTag 1放弃推广 2重点推广
                int tagV = MyConvert.ToInt(PlanItem[PlanEditor.Tag], 0);
                switch (tagV)
                {
                    case 1:
                    case 3:
                        item.TextFontStyle = FontStyles.Italic;
                        item.TextDecorations = tagV == 3 ? TextDecorations.Strikethrough : null;
                        break;
                    case 2:
                        item.TextFontWeight = FontWeights.Bold;
                        break;
                }

                // The plan id just re-read is used for the group query.
                DataReader drGroup = BGroup.SelectByPlanId(item.AccId, item.MaterialId, sqlColumnsG, EPlatform.Baidu);

                if (drGroup != null)
                {
                    List<long> hasCells = new List<long>();
                    Dictionary<long, ExTreeMaterialItem> cacheGroup = new Dictionary<long, ExTreeMaterialItem>();

                    foreach (DataReaderItem GroupItem in drGroup.Read())
                    {
                        // Groups are parented to the refreshed plan item itself.
                        ExTreeMaterialItem exItemGroup = new ExTreeMaterialItem(item);
                        exItemGroup.AccId = item.AccId;
                        exItemGroup.InnerAccId = item.InnerAccId;
                        exItemGroup.MaterialId = (long)GroupItem[GroupEditor.GroupId];
                        exItemGroup.Platform = item.Platform;
                        exItemGroup.Name = (string)GroupItem[GroupEditor.GroupName];
                        exItemGroup.Pause = MyConvert.ToInt(GroupItem[Prilarix.Data.V3.Sem.PlanEditor.Pause], 0) == 1;
                        exItemGroup.Tag = null;
                        exItemGroup.Level = 2;

                        exItems.Add(exItemGroup);

                        //定义没有权重级元素的计划需要从下级查找权重信息
                        if (item.TextFontStyle == FontStyles.Italic)
                        {
                            exItemGroup.TextFontStyle = FontStyles.Italic;
                            if (item.TextDecorations == TextDecorations.Strikethrough) exItemGroup.TextDecorations = TextDecorations.Strikethrough;
                        }
                        else
                        {
                            int groupTag = MyConvert.ToInt(GroupItem[GroupEditor.Tag], 0);
                            switch (groupTag)
                            {
                                case 2:
                                    item.TextFontWeight = FontWeights.Bold;
                                    exItemGroup.TextFontWeight = FontWeights.Bold;
                                    break;
                                case 1:
                                case 3:
                                    item.TextFontWeight = FontWeights.Bold;

                                    exItemGroup.TextFontStyle = FontStyles.Italic;
                                    exItemGroup.TextDecorations = groupTag == 3 ? TextDecorations.Strikethrough : null;
                                    break;
                                default:
                                    hasCells.Add(exItemGroup.MaterialId);
                                    cacheGroup[exItemGroup.MaterialId] = exItemGroup;
                                    break;
                            }
                        }
                    }

                    //定义计划 分析下级是否有权重元素
                    string _sql = "SELECT distinct groupid FROM keyword WHERE groupid in (" + string.Join(",", hasCells) + ") AND Tag =2";
                    var kDr = Operation.ExecuteDataReader(indexV3, _sql);
                    if (kDr != null && kDr.Count > 0)
                    {
                        foreach (DataReaderItem dr in kDr.Read())
                        {
                            var matItem = cacheGroup[(long)dr["groupid"]];
                            if (matItem != null)
                            {
                                matItem.TextFontWeight = FontWeights.Bold;
                                item.TextFontWeight = FontWeights.Bold;
                            }
                        }
                    }
                }

                return exItems;
            }
            catch (Exception ex)
            {
                log4net.LogManager.GetLogger("计划异步递归加载").Error("异常", ex);
                return null;
            }
        }

        /// <summary>
        /// 账户异步加载
        /// </summary>
        private List<ExTreeMaterialItem> AsyncLoadAccData()
        {
            try
            {
                if (AppConfig.AccountList == null || AppConfig.AccountList.Count == 0)
                {
                    return null;
                }
                List<ExTreeMaterialItem> items = new List<ExTreeMaterialItem>();

                for (int i = 0; i < AppConfig.AccountList.Count; i++)
                {
                    AccItem acc = AppConfig.AccountList[i];
                    if (IsLoadAcc((int)acc.Plat, MyConvert.ToLong(acc.Aid, 0)))
                    {
                        ExTreeMaterialItem item = new ExTreeMaterialItem(null);
                        // AccId and MaterialId both hold the account id (0 if Aid is not numeric);
                        // SetDeleteAcc depends on this when it looks a root node up by material
                        // id.
                        item.AccId = MyConvert.ToLong(acc.Aid, 0);
                        item.InnerAccId = acc.AInnerId;
                        item.MaterialId = MyConvert.ToLong(acc.Aid, 0);
                        item.Platform = (int)acc.Plat;
                        item.Name = acc.AName + $"({acc.Aid})";
                        item.Pause = true;
                        item.Error = string.Empty;
                        item.Tag = null;
                        item.Level = 0;
                        item.DownloadClick = MyTreeMaterial_DownloadClick;
                        item.PinToTopClick = MyTreeMaterial_PinToTopClick;
                        item.ErrorClick = MyTreeMaterial_ErrorClick;
                        items.Add(item);
                    }
                }
                return items;
            }
            catch (Exception ex)
            {
                log4net.LogManager.GetLogger("账户异步加载").Error("异常", ex);
                return null;
            }
        }

        /// <summary>
        /// 加载数据
        /// </summary>
        internal void SetDataSource(object msg)
        {
            MyTreeMaterial.AsyncSetDataSource();
        }

        /// <summary>
        /// Maps every selected item to its AccItem in AppConfig.AccountList, matching the numeric
        /// id and EPlatform.Baidu. Returns an empty list when nothing is selected and null on an
        /// exception.
        /// </summary>
        internal List<AccItem> SelectedAccs()
        {
            try
            {
                List<AccItem> accItems = new List<AccItem>();
                List<ExTreeMaterialItem> items = MyTreeMaterial.GetSelectedDatas();
                if (items == null || items.Count <= 0) return accItems;

                List<long> accIds = items.Select(p => p.AccId).ToList();

                foreach (long item in accIds)
                {
                    var acc = AppConfig.AccountList.Find(a => MyConvert.ToLong(a.Aid, 0) == item && a.Plat == EPlatform.Baidu);
                    if (acc != null)
                    {
                        accItems.Add(acc);
                    }
                }
                return accItems;

            }
            catch (Exception ex)
            {
                log4net.LogManager.GetLogger("自定义选择").Error("异常", ex);
                return null;
            }
        }

        internal List<long> selectedPlanIds()
        {
            try
            {
                List<ExTreeMaterialItem> items = MyTreeMaterial.GetSelectedDatas();
                if (items == null || items.Count == 0) return null;

                return items.Select(p => p.AccId).ToList();
            }
            catch (Exception ex)
            {
                log4net.LogManager.GetLogger("PlanIds").Error("异常", ex);
                return null;
            }
        }

        /// <summary>
        /// 刷新某个账户下节点
        /// </summary>
        /// <param name="aPlat"></param>
        /// <param name="aAccId"></param>
        /// <param name="planId">planId为空刷新账户下所有计划</param>
        internal void RefreshCertainTreeMaterialItem(int aPlat, long aAccId, long[] planId = null)
        {
            try
            {
                Task.Run(() =>
                {
                    string key = null;
                    foreach (var item in MyTreeMaterial.GetDataList(0))
                    {
                        ExTreeMaterialItem _db = item.Tag as ExTreeMaterialItem;
                        if (_db != null && _db.Platform == aPlat && _db.MaterialId == aAccId)
                        {
                            // The key is kept only when the node is expanded, so a collapsed
                            // account stays collapsed after the reload.
                            key = item.IsExpanded ? item.Key : null;
                            break;
                        }
                    }
                    // A null or empty planId array reloads the whole account.
                    if (planId != null && planId.Length > 0)
                    {
                        for (int i = 0; i < planId.Length; i++)
                        {
                            MyTreeMaterial.ReLoadMaterial(aPlat, aAccId, planId[i], AsyncLoadMaterialDataSync);
                        }
                    }
                    else
                    {
                        MyTreeMaterial.ReLoadAccItem(aPlat, aAccId);
                    }

                    if (!string.IsNullOrEmpty(key))
                    {
                        MyTreeMaterial.SetExpand(key);
                    }
                });
            }
            catch (Exception ex)
            {
                log4net.LogManager.GetLogger("UI中添加账户").Error("异常", ex);
            }
        }

        /// <summary>
        /// 批量刷新计划节点
        /// </summary>
        /// <param name="valuePairs"></param>
        internal void RefreshMaterialItems(Dictionary<int, Dictionary<long, List<long>>> valuePairs)
        {
            try
            {
                Task.Run(() =>
                {
                    MyTreeMaterial.ReLoadMaterial(valuePairs, AsyncLoadMaterialDataSync);
                });
            }
            catch (Exception ex)
            {
                log4net.LogManager.GetLogger("UI中添加账户").Error("异常", ex);
            }
        }

        /// <summary>
        /// 刷新两级树给计划/创意
        /// </summary>
        /// <param name="valuePairs"></param>
        public void ResetFontFromChildren(Dictionary<long, List<long>> valuePairs)
        {
            try
            {
                Task.Run(() =>
                {
                    // This inner catch is what logs failures inside the task; the outer one sees
                    // only errors raised while starting it.
                    try
                    {
                        foreach (long aAccId in valuePairs.Keys)
                        {
                            var index = DBKeyHelper.GetTableIndex((int)EPlatform.Baidu, aAccId);
                            foreach (long planId in valuePairs[aAccId])
                            {
                                int tag = MyConvert.ToInt(BPlan.GetPlanEdit((int)EPlatform.Baidu, aAccId, planId, PlanEditor.Tag), 0);
                                string parentKey = MyTreeMaterial.GetKey((int)EPlatform.Baidu, aAccId, 1, planId);
                                // ChangeFont ignores tag 0, so an untagged plan keeps its style
                                // here and gets its weight at the end.
                                ChangeFont(parentKey, tag);

                                DataReader drGroup = BGroup.SelectByPlanId(aAccId, planId, new SqlColumn[] { GroupEditor.GroupId, GroupEditor.Tag }, EPlatform.Baidu);

                                bool hasNode = false;
                                if (drGroup != null)
                                {
                                    List<long> hasCells = new List<long>();
                                    Dictionary<long, string> cacheGroup = new Dictionary<long, string>();

                                    foreach (DataReaderItem GroupItem in drGroup.Read())
                                    {
                                        long currentGroupId = (long)GroupItem[GroupEditor.GroupId];
                                        string childKey = MyTreeMaterial.GetKey((int)EPlatform.Baidu, aAccId, 2, currentGroupId);
                                        int groupTag = MyConvert.ToInt(GroupItem[GroupEditor.Tag], 0);
                                        // An italic plan (tag 1 or 3) forces the same style onto
                                        // each group.
                                        if (tag == 1 || tag == 3)
                                        {
                                            ChangeFont(childKey, tag);
                                        }
                                        else if (groupTag == 0)
                                        {
                                            hasCells.Add(currentGroupId);
                                            cacheGroup.Add(currentGroupId, childKey);
                                        }
                                        else
                                        {
                                            // Any tagged group counts as a weighted child and so
                                            // makes an untagged plan bold.
                                            hasNode = true;
                                            ChangeFont(childKey, groupTag);
                                        }
                                    }

                                    string _sql = "SELECT distinct groupid FROM keyword WHERE groupid in (" + string.Join(",", hasCells) + ") AND Tag =2";
                                    var kDr = Operation.ExecuteDataReader(index, _sql);
                                    if (kDr != null && kDr.Count > 0)
                                    {
                                        foreach (DataReaderItem dr in kDr.Read())
                                        {
                                            long _gid = (long)dr["groupid"];
                                            string key;
                                            if (cacheGroup.TryGetValue(_gid, out key))
                                            {
                                                // Removing the matched group leaves cacheGroup
                                                // holding only the untagged groups without tag-2
                                                // keywords.
                                                cacheGroup.Remove(_gid);
                                                MyTreeMaterial.SetDataFontWeight(key, FontWeights.Bold);
                                                hasNode = true;
                                            }
                                        }
                                    }

                                    foreach (string leftKey in cacheGroup.Values)
                                    {
                                        // The remaining untagged groups are set back to normal
                                        // weight, clearing bold left from an earlier state.
                                        MyTreeMaterial.SetDataFontWeight(leftKey, FontWeights.Normal);
                                    }
                                }

                                // Plans with tag 1, 2 or 3 were already styled by ChangeFont, so
                                // only tag 0 takes its weight from the children.
                                if (tag == 0)
                                {
                                    if (hasNode) MyTreeMaterial.SetDataFontWeight(parentKey, FontWeights.Bold);
                                    else MyTreeMaterial.SetDataFontWeight(parentKey, FontWeights.Normal);
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        log4net.LogManager.GetLogger("子节点设置父元素(计划/创意)权重").Error("异常", ex);
                    }
                });
            }
            catch (Exception ex)
            {
                log4net.LogManager.GetLogger("子节点设置父元素(计划/创意)权重").Error("异常", ex);
            }
        }

        /// <summary>
        /// Tag 1 gives italic without decoration, 3 italic with strikethrough and 2 bold upright
        /// text, each also resetting the other attributes; any other value leaves the node
        /// unchanged.
        /// </summary>
        private void ChangeFont(string key, int tag)
        {
            try
            {
                switch (tag)
                {
                    case 1:
                        MyTreeMaterial.SetDataFontStyle(key, FontStyles.Italic, FontWeights.Normal, null);
                        break;
                    case 3:
                        MyTreeMaterial.SetDataFontStyle(key, FontStyles.Italic, FontWeights.Normal, TextDecorations.Strikethrough);
                        break;
                    case 2:
                        MyTreeMaterial.SetDataFontStyle(key, FontStyles.Normal, FontWeights.Bold, null);
                        break;
                }
            }
            catch (Exception ex)
            {
                log4net.LogManager.GetLogger("构建属性").Error("异常", ex);
            }
        }

        /// <summary>
        /// UI中添加账户
        /// </summary>
        /// <param name="aAccList"></param>
        internal void SetAddAcc(List<AccItem> aAccList)
        {
            try
            {
                AddAccFilter(aAccList);
                Task.Run(() =>
                {
                    List<ExTreeMaterialItem> aAdd = new List<ExTreeMaterialItem>();
                    foreach (AccItem acc in aAccList)
                    {
                        if (IsLoadAcc((int)acc.Plat, MyConvert.ToLong(acc.Aid, 0)))
                        {
                            ExTreeMaterialItem item = new ExTreeMaterialItem(null);
                            item.AccId = MyConvert.ToLong(acc.Aid, 0);
                            item.InnerAccId = acc.AInnerId;
                            item.MaterialId = MyConvert.ToLong(acc.Aid, 0);
                            item.Platform = (int)acc.Plat;
                            item.Name = acc.AName + $"({acc.Aid})";
                            item.DownloadClick = MyTreeMaterial_DownloadClick;
                            item.PinToTopClick = MyTreeMaterial_PinToTopClick;
                            item.ErrorClick = MyTreeMaterial_ErrorClick;
                            aAdd.Add(item);
                        }
                    }
                    MyTreeMaterial.AddAccItem(aAdd);
                });
            }
            catch (Exception ex)
            {
                log4net.LogManager.GetLogger("UI中添加账户").Error("异常", ex);
            }
        }

        /// <summary>
        /// UI中添加账户
        /// </summary>
        /// <param name="accItems"></param>
        public void AddAccFilter(List<AccItem> accItems)
        {
            // Locked because loading and refreshing read the filter from background tasks.
            lock (filterAccItems)
            {
                if (filterAccItems == null || filterAccItems.Count <= 0)
                {
                    return;
                }
                foreach (AccItem acc in accItems)
                {
                    int _plat = (int)acc.Plat;
                    if (!filterAccItems.ContainsKey(_plat))
                    {
                        filterAccItems[_plat] = new List<long>();
                    }
                    // Ids may be appended more than once; IsLoadAcc only tests Contains, so
                    // repeats do not change its result.
                    filterAccItems[_plat].Add(MyConvert.ToLong(acc.Aid, 0));
                }
            }
        }

        /// <summary>
        /// 删除账户
        /// </summary>
        /// <param name="aDeleteAcc"></param>
        internal void SetDeleteAcc(List<AccItem> aDeleteAcc)
        {
            try
            {
                Task.Run(() =>
                {
                    foreach (AccItem item in aDeleteAcc)
                    {
                        ExTreeMaterialItem exItem = MyTreeMaterial.GetData((int)item.Plat, MyConvert.ToLong(item.Aid, 0), 0, MyConvert.ToLong(item.Aid, 0));
                        if (exItem == null)
                        {
                            //未找到已加载账户
                            continue;
                        }
                        MyTreeMaterial.DeleteData(exItem.Key, false);
                    }
                    MyTreeMaterial.Refresh();
                });
            }
            catch (Exception ex)
            {
                log4net.LogManager.GetLogger("删除账户").Error("异常", ex);
            }
        }


        /// <summary>
        /// 左侧账户(平台,账户ID,计划ID)
        /// </summary>
        /// <returns></returns>
        internal ConcurrentDictionary<long, ConcurrentDictionary<long, List<long>>> SelectedValuePairs()
        {
            if (selectedDatas != null) return selectedDatas;

            List<ExTreeMaterialItem> exItem = MyTreeMaterial.GetSelectedDatas(false);

            if (exItem == null || exItem.Count == 0)
            {
                return null;
            }

            selectedDatas = new ConcurrentDictionary<long, ConcurrentDictionary<long, List<long>>>();

            foreach (ExTreeMaterialItem item in exItem)
            {
                long accId = item.AccId;
                if (!selectedDatas.ContainsKey(accId))
                {
                    selectedDatas[accId] = new ConcurrentDictionary<long, List<long>>();
                }

                // An account node adds only an empty plan map for its account.
                if (item.Level == 0)
                {
                    continue;
                }
                else
                {
                    long planId = item.MaterialId;
                    if (item.Level == 2)
                    {
                        // A group's plan id comes from its Parent link, which the loaders set when
                        // they create group items.
                        planId = item.Parent.MaterialId;
                    }

                    if (!selectedDatas[accId].ContainsKey(planId))
                    {
                        selectedDatas[accId][planId] = new List<long>();
                    }

                    // Plan nodes keep an empty group list; group ids are added once each.
                    if (item.Level == 2 && !selectedDatas[accId][planId].Contains(item.MaterialId))
                    {
                        selectedDatas[accId][planId].Add(item.MaterialId);
                    }
                }
            }

            return selectedDatas;
        }

        /// <summary>
        /// 设置树状移动选择
        /// </summary>
        /// <param name="ids">物料ID</param>
        public void SetSelect(List<string> ids)
        {
            var valueList = MyTreeMaterial.GetAllDataSource();
            var filterList = valueList.Find(_tag => (_tag.Tag as ExTreeMaterialItem).MaterialId == MyConvert.ToLong(ids[0], 0));
            if (filterList == null)
            {
                return;
            }
            MyTreeMaterial.SetSelectedKeys(filterList.Key);
        }

        /// <summary>
        /// 左侧指定物料变更暂停
        /// </summary>
        /// <param name="aType"></param>
        /// <param name="aDic"></param>
        /// <param name="aValue"></param>
        public void SetPause(ELocalMateriayType aType, ConcurrentDictionary<long, List<long>> aDic, bool aValue)
        {
            try
            {
                int exLevel = 1;
                if (aType == ELocalMateriayType.Group)
                {
                    exLevel = 2;
                }
                foreach (KeyValuePair<long, List<long>> item in aDic)
                {
                    foreach (long matId in item.Value)
                    {
                        string key = MyTreeMaterial.GetKey((int)EPlatform.Baidu, item.Key, exLevel, matId);
                        if (!string.IsNullOrEmpty(key))
                        {
                            MyTreeMaterial.SetDataPause(key, aValue);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                log4net.LogManager.GetLogger("MyTreeMaterial_SetPause").Error("异常", ex);
            }
        }

        /// <summary>
        /// 设置字体权重
        /// </summary>
        /// <param name="aType"></param>
        /// <param name="aDic"></param>
        /// <param name="aValue"></param>
        public void SetFont(ELocalMateriayType aType, ConcurrentDictionary<long, List<long>> aDic, FontWeight aValue)
        {
            try
            {
                int exLevel = 1;
                if (aType == ELocalMateriayType.Group)
                {
                    exLevel = 2;
                }
                foreach (KeyValuePair<long, List<long>> item in aDic)
                {
                    foreach (long matId in item.Value)
                    {
                        string key = MyTreeMaterial.GetKey((int)EPlatform.Baidu, item.Key, exLevel, matId);
                        if (!string.IsNullOrEmpty(key))
                        {
                            MyTreeMaterial.SetDataFontWeight(key, aValue);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                log4net.LogManager.GetLogger("账户树物料字体权重").Error("异常", ex);
            }
        }
        /// <summary>
        /// 设置字体权重
        /// </summary>
        /// <param name="aType"></param>
        /// <param name="aDic"></param>
        /// <param name="aValue"></param>
        public void SetFontGroup(ELocalMateriayType aType, ConcurrentDictionary<long, List<long>> aDic, FontWeight aValue)
        {
            try
            {
                int exLevel = 1;
                if (aType == ELocalMateriayType.Group)
                {
                    exLevel = 2;
                }
                foreach (KeyValuePair<long, List<long>> item in aDic)
                {
                    foreach (long matId in item.Value)
                    {
                        string key = MyTreeMaterial.GetKey((int)EPlatform.Baidu, item.Key, exLevel, matId);
                        if (!string.IsNullOrEmpty(key))
                        {
                            MyTreeMaterial.SetDataFontWeight(key, aValue);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                log4net.LogManager.GetLogger("计划树物料字体权重").Error("异常", ex);
            }
        }

        /// <summary>
        /// 设置名称 by 计划
        /// </summary>
        /// <param name="aType"></param>
        /// <param name="aDic"></param>
        /// <param name="aValue"></param>
        public void SetName(ELocalMateriayType aType, ConcurrentDictionary<long, List<long>> aDic, string aValue)
        {
            try
            {
                int exLevel = 1;
                if (aType == ELocalMateriayType.Group)
                {
                    exLevel = 2;
                }
                foreach (KeyValuePair<long, List<long>> item in aDic)
                {
                    foreach (long matId in item.Value)
                    {
                        string key = MyTreeMaterial.GetKey((int)EPlatform.Baidu, item.Key, exLevel, matId);
                        if (!string.IsNullOrEmpty(key))
                        {
                            MyTreeMaterial.SetDataName(key, aValue);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                log4net.LogManager.GetLogger("账户树物料名称").Error("异常", ex);
            }
        }

        /// <summary>
        /// 设置名称 by 组
        /// </summary>
        /// <param name="aType"></param>
        /// <param name="aDic"></param>
        public void SetName(ELocalMateriayType aType, ConcurrentDictionary<long, List<KeyValueItem>> aDic)
        {
            try
            {
                int exLevel = 1;
                if (aType == ELocalMateriayType.Group)
                {
                    exLevel = 2;
                }
                foreach (KeyValuePair<long, List<KeyValueItem>> item in aDic)
                {
                    foreach (var matId in item.Value)
                    {
                        string key = MyTreeMaterial.GetKey((int)EPlatform.Baidu, item.Key, exLevel, MyConvert.ToLong(matId.Key, 0));
                        if (!string.IsNullOrEmpty(key))
                        {
                            MyTreeMaterial.SetDataName(key, matId.Value);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                log4net.LogManager.GetLogger("账户树物料名称").Error("异常", ex);
            }
        }

        /// <summary>
        /// 账户树加载中
        /// </summary>
        /// <param name="isLoading"></param>
        private void SetLoading(bool isLoading)
        {
            // Posts to the UI thread, because the tree raises its start and finish callbacks while
            // loading in the background.
            InvokeHelper.BeginInvoke(() =>
            {
                Image_Loading.Visibility = isLoading ? Visibility.Visible : Visibility.Collapsed;
            });
        }

        /// <summary>
        /// 设置过滤账户
        /// </summary>
        /// <param name="accItems"></param>
        internal void SetAccFilterAll(List<AccItem> accItems)
        {
            lock (filterAccItems)
            {
                filterAccItems.Clear();

                if (accItems != null && accItems.Count > 0)
                {
                    foreach (AccItem acc in accItems)
                    {
                        int _plat = (int)acc.Plat;
                        if (!filterAccItems.ContainsKey(_plat))
                        {
                            filterAccItems[_plat] = new List<long>();
                        }
                        filterAccItems[_plat].Add(MyConvert.ToLong(acc.Aid, 0));
                    }
                }
            }

            MyTreeMaterial.AsyncSetDataSource();
        }

        /// <summary>
        /// Accounts not on EPlatform.Baidu are always rejected. An empty filter admits every
        /// account on EPlatform.Baidu; otherwise the id must be listed under the platform. Example:
        /// filter {Baidu: [5]} admits account 5 and rejects 6, while an empty filter admits both.
        /// </summary>
        private bool IsLoadAcc(int aPlat, long aAccId)
        {
            if (aPlat != (int)EPlatform.Baidu)
            {
                return false;
            }
            // Locked because SetAccFilterAll and AddAccFilter can change the filter while a
            // background load is checking it.
            lock (filterAccItems)
            {
                if (filterAccItems.Count > 0)
                {
                    List<long> ids;
                    if (!filterAccItems.TryGetValue(aPlat, out ids))
                    {
                        return false;
                    }
                    if (!ids.Contains(aAccId))
                    {
                        return false;
                    }
                }
            }
            return true;
        }
        #endregion
    }
}
