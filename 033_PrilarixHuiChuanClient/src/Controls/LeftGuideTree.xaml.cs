/*
 * Drives a left-hand account tree built on MyTreeMaterial. Level-0 nodes are accounts taken from
 * AppConfig.AccountList, and for each account node the tree asks this class for a flat list of
 * level-1 rows (from BGroup) with the level-2 rows (from BPlan) under each. The constructor wires
 * the tree's load, search, sort and selection callbacks. Internal and public methods let the host
 * add, delete, reload, rename or restyle nodes, several of them on background tasks. On each
 * selection change, the checked nodes are folded into one MLeftTreeFilter per account and passed
 * to SelectionChanged, while GetLayerDic builds a cached account → level-1 → level-2 id map that
 * is dropped on the next change.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Client.Controls.Download;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using static QuaveNor.Ellanix.Account;
// EStartProductType: the start modes of AppConfig.StartProductType (its type, QuaveNor.EProduct).
using EStartProductType = QuaveNor.EProduct;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// LeftGuideTree.xaml 的交互逻辑
    /// </summary>
    public partial class LeftGuideTree : UserControl
    {
        /// <summary>
        /// Receives one MLeftTreeFilter per touched account node, built by GetAccFilterDic each
        /// time the tree selection changes. When no handler is attached, the filter is not built at
        /// all.
        /// </summary>
        internal Action<List<MLeftTreeFilter>> SelectionChanged;
        /// <summary>
        /// Accounts pinned by the user, most recently pinned first, with no duplicates.
        /// MyTreeMaterial_SortCustom matches them by AccId to place their level-0 nodes at the top
        /// in this order.
        /// </summary>
        List<ExTreeMaterialItem> _selectedItems = new List<ExTreeMaterialItem>();
        /// <summary>
        /// Cache for GetLayerDic, keyed by account id, then level-1 id, then the list of selected
        /// level-2 ids. MyTreeMaterial_SelectedChanged resets it to null after every selection
        /// change, so it is rebuilt at most once per selection.
        /// </summary>
        ConcurrentDictionary<long, ConcurrentDictionary<long, List<long>>> _LayerDic;
        /// <summary>
        /// Wiring runs in the constructor right after InitializeComponent, because MyTreeMaterial
        /// and the buttons exist only once the XAML has been loaded.
        /// </summary>
        public LeftGuideTree()
        {
            InitializeComponent();
            this.Loaded();
        }

        /// <summary>
        /// Plain private method, not the FrameworkElement.Loaded event. It installs the tree's
        /// data, search and sort delegates and hooks the button and label events, and it must run
        /// only once or the event handlers would be attached twice.
        /// </summary>
        void Loaded()
        {
            this.MyTreeMaterial.AsyncLoadAccData = this.AsyncLoadAccData;
            this.MyTreeMaterial.AsyncLoadMaterialData = this.MyTreeMaterial_AsyncLoadMaterialData;
            this.MyTreeMaterial.SelectedChanged += MyTreeMaterial_SelectedChanged;
            this.MyTreeMaterial.TextSearchCustom = this.MyTreeMaterial_TextSearchCustom;
            this.MyTreeMaterial.FilterCompleted += MyTreeMaterial_FilterCompleted;
            this.MyTreeMaterial.SortCustom = this.MyTreeMaterial_SortCustom;

            this.Button_DownLoadAll.Click += Button_DownLoadAll_Click;
            this.Button_AccountAdd.Click += Button_AccountAdd_Click;
            this.Button_Top.Click += Button_Top_Click;
            // A null ProgramVersion leaves the label reading just "V ".
            this.Label_Version.Content = "V " + AppConfig.ProgramVersion?.ToString();
            this.Label_Version.MouseLeftButtonDown += Label_Version_MouseLeftButtonDown;
            this.MyTreeMaterial.MouseEnter += MyTreeMaterial_MouseEnter;
            this.MyTreeMaterial.MouseLeave += MyTreeMaterial_MouseLeave;
        }

        private void MyTreeMaterial_MouseLeave(object sender, MouseEventArgs e)
        {
            // SearchRecord is true only while the mouse pointer is over the tree and false once it
            // leaves.
            this.MyTreeMaterial.SearchRecord = false;
        }

        private void MyTreeMaterial_MouseEnter(object sender, MouseEventArgs e)
        {
            this.MyTreeMaterial.SearchRecord = true;
        }

        private void MyTreeMaterial_FilterCompleted()
        {
            TrackingManager.ClickAsync(ETrackCode.客户端_广告组素材管理_账户级, 2001001L, "账户级", "模糊查询");
        }

        /// <summary>
        /// Moves the level-0 nodes of pinned accounts to the front, in pin order. The sort only
        /// runs when the list holds every node (its count equals TotalCount), so filtered or
        /// partial lists pass through unchanged.
        /// </summary>
        private List<JwTreeViewItemV2> MyTreeMaterial_SortCustom(List<JwTreeViewItemV2> p)
        {
            if (this._selectedItems.Any() && p!=null && p.Count>0 && p.Count == this.MyTreeMaterial.TotalCount)
            {
                for (int i = 0; i < this._selectedItems.Count; i++)
                {
                    // Looks up the top-level node whose account matches the i-th pin. Example: p =
                    // [A, B, C] and pins = [C, A] gives C at index 2, which is moved to 0, leaving
                    // [C, A, B]; then A is already at 1 and stays there.
                    var query = p.Find(j => j.Level == 0 && (j.Tag as ExTreeMaterialItem).AccId == this._selectedItems[i].AccId);
                    if (query != null && p.IndexOf(query)!=i)
                    {
                        p.Remove(query);
                        p.Insert(i, query);
                    }
                }
            }
            return p;
        }

        /// <summary>
        /// 账户搜索
        /// </summary>
        /// <param name="text"></param>
        /// <param name="o"></param>
        /// <returns></returns>
        private bool MyTreeMaterial_TextSearchCustom(string text, JwTreeViewItemV2 o)
        {
            // Nodes without a Tag never match the search.
            if (o == null || o.Tag == null)
            {
                return false;
            }
            var acc = o.Tag as ExTreeMaterialItem;
            // Matches on a substring of the numeric id or of the lower-cased name; text is used as
            // given. Example: AccId 12345 matches the text "234".
            if (acc.AccId.ToString().Contains(text) || acc.Name.ToLower().Contains(text))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 返回顶部
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Top_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.客户端_广告组素材管理_账户级, 1007000L, "返回顶部", "");
                // Guarded so that an empty tree does not index Items[0].
                if (this.MyTreeMaterial.Items != null && this.MyTreeMaterial.Items.Count > 0)
                {
                    this.MyTreeMaterial.ScrollIntoView(this.MyTreeMaterial.Items[0]);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("Button_Top_Click", ex);
            }
        }

        /// <summary>
        /// 批量下载事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_DownLoadAll_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Takes the selected level-0 (account) data. An empty selection shows a warning
                // instead of opening the dialog.
                var accItems = this.MyTreeMaterial.GetSelectedDatas(0, true);
                if (accItems == null || accItems.Count <= 0)
                {
                    TipHelper.Warn("请选择账户", "提示", false);
                    return;
                }
                var accList = accItems.Select(p=>p.AccId).ToList();
                ShellWindow.PopupShowDialog("批量下载", new DownloadMulti(accList), Application.Current.MainWindow);
            }
            catch (Exception ex)
            {
                LogHelper.Error("Button_DownLoadAll_Click", ex);
            }
        }

        /// <summary>
        /// 打开添加账户
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_AccountAdd_Click(object sender, RoutedEventArgs e)
        {
            // The add-account window opens only for this start product type, but the click is
            // tracked in every case.
            if (AppConfig.StartProductType == EStartProductType.极客)
            {
                SingleOpenAddAccStatic.AddAcc();
            }
            TrackingManager.ClickAsync(ETrackCode.客户端_广告组素材管理_账户级, 1004000L, "添加账户", "账户级");
        }

        /// <summary>
        /// 账户添加回调
        /// </summary>
        /// <param name="list"></param>
        internal void OnAddAcc(List<AccItem> list)
        {
            // The passed list is not used; the whole data source is reloaded instead.
            this.MyTreeMaterial.AsyncSetDataSource();
        }

        /// <summary>
        /// 账户下载全部
        /// </summary>
        internal void OnDownloadAll()
        {
            // Reuses the button handler, which ignores its sender and event arguments, so passing
            // nulls is fine.
            Button_DownLoadAll_Click(null, null);
        }

        /// <summary>
        /// 获取选中账户
        /// </summary>
        /// <returns></returns>
        internal List<long> GetSelectedAcc()
        {
            // Returns null both for an empty selection and after an error, and never an empty
            // list, so callers test for null only.
            try
            {
                var accItems = this.MyTreeMaterial.GetSelectedDatas(0, true);
                if (accItems == null || accItems.Count == 0)
                {
                    return null;
                }
                else
                {
                    return accItems.Select(p => p.AccId).ToList();
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("GetSelectedAcc", ex);
                return null;
            }
        }

        /// <summary>
        /// 错误图标点击
        /// </summary>
        /// <param name="e"></param>
        private void ExTreeMaterial_ErrorClick(ExTreeMaterialItem e)
        {
        }

        /// <summary>
        /// 批量下载状态图标
        /// </summary>
        /// <param name="e"></param>
        private void ExTreeMaterial_DownloadClick(ExTreeMaterialItem e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.客户端_广告组素材管理_账户级, 1001000L, "批量下载状态图标", "账户级");
                var accIds = new List<long> { e.AccId };
                ShellWindow.PopupShowDialog("批量下载", new DownloadMulti(accIds), Application.Current.MainWindow);
            }
            catch (Exception ex)
            {
                LogHelper.Error("ExTreeMaterial_DownloadClick", ex);
            }
        }

        /// <summary>
        /// 账户置顶
        /// </summary>
        /// <param name="e"></param>
        private void ExTreeMaterial_PinToTopClick(ExTreeMaterialItem e)
        {
            try
            {
                // Removing first and then inserting at index 0 keeps each account in the list once
                // and puts the latest pin first.
                if (this._selectedItems.Contains(e))
                {
                    this._selectedItems.Remove(e);
                }
                this._selectedItems.Insert(0, e);
                // The tree is refreshed after the pin order changes; MyTreeMaterial_SortCustom
                // reads that order.
                this.MyTreeMaterial.Refresh();
            }
            catch (Exception ex)
            {
                LogHelper.Error("ExTreeMaterial_PinToTopClick", ex);
            }
        }

        /// <summary>
        /// 左侧树选择改变事件
        /// </summary>
        private void MyTreeMaterial_SelectedChanged()
        {
            try
            {
                List<MLeftTreeFilter> accFilters; //账户
                // Without a subscriber, the filter is skipped, but the layer cache is still
                // cleared so GetLayerDic will not return a stale selection.
                if (this.SelectionChanged == null)
                {
                    this._LayerDic = null;
                    return;
                }
                // The filters are keyed by account node Key; only the values, one per account, go
                // to subscribers.
                var dic = this.GetAccFilterDic();
                accFilters = dic.Values.ToList();
                this.SelectionChanged?.Invoke(accFilters);
                // Cleared after the invoke, so subscribers that call GetLayerDic during the
                // callback share one build of it for this selection.
                this._LayerDic = null;
            }
            catch (Exception ex)
            {
                LogHelper.Error("MyTreeMaterial_SelectedChanged", ex);
            }
        }

        /// <summary>
        /// 获取账户筛选字典
        /// </summary>
        /// <returns></returns>
        private Dictionary<string, MLeftTreeFilter> GetAccFilterDic()
        {
            // Builds the filter in three passes over the selected nodes: level 2, then level 1,
            // then level 0. The order matters. Level 2 marks partly selected level-1 nodes in
            // HalfFirstLevelIds, level 1 skips those ids, and level 0 reads what the first two
            // passes left to decide whether a whole account is selected.
            Dictionary<string, MLeftTreeFilter> dic = new Dictionary<string, MLeftTreeFilter>();
            try
            {
                // In search mode, a checked node may have children that the search hides, so
                // "checked" alone does not mean every child is selected.
                var IsSearchText = this.MyTreeMaterial.IsSearchText;
                //广告组素材
                var gdm123Keys = this.MyTreeMaterial.GetSelectedKeys(2, false);
                if (gdm123Keys != null && gdm123Keys.Count > 0)
                {
                    Dictionary<string, bool> dicTemp = new Dictionary<string, bool>();
                    foreach (var o in gdm123Keys)
                    {
                        // For a level-2 key, the parent is its level-1 node (named plan here) and
                        // the grandparent is the level-0 account node (named group here). That is
                        // why accId and plat are taken from the grandparent.
                        var level = this.MyTreeMaterial.GetData(o);
                        if (level == null)
                        {
                            continue;
                        }
                        var plan = this.MyTreeMaterial.GetParentData(o);
                        if (plan == null)
                        {
                            continue;
                        }
                        var group = this.MyTreeMaterial.GetParentData(plan.Key);
                        if (group == null)
                        {
                            continue;
                        }
                        // The first level-2 node of an account creates its filter with all three
                        // lists, so the later passes can add to them without null checks for
                        // entries created here.
                        if (!dic.TryGetValue(group.Key, out var f))
                        {
                            //不存在就添加
                            var o1 = new MLeftTreeFilter();
                            o1.accId = group.AccId;
                            o1.plat = group.Platform;
                            o1.FirstLevelIds = new List<long>();
                            o1.Ids = new List<long>();
                            o1.HalfFirstLevelIds = new List<long>();
                            dic[group.Key] = o1;
                        }
                        // dicTemp caches, per level-1 key, whether every source child is visible,
                        // so the check runs once per parent instead of once per child.
                        if (IsSearchText &&  !dicTemp.ContainsKey(plan.Key))
                        {
                            dicTemp[plan.Key] = this.MyTreeMaterial_SearchChildIsComplete(plan.Key);
                        }
                        // A level-1 node that is unchecked or indeterminate counts as partial, and
                        // in search mode so does one whose children are partly hidden. Example: a
                        // parent with 5 children, of which the search shows 3, all checked, lands
                        // in HalfFirstLevelIds, and only those 3 child ids go to Ids.
                        if (plan.IsChecked != true || (IsSearchText && !dicTemp[plan.Key]))
                        {
                            //部分选中
                            if (!dic[group.Key].HalfFirstLevelIds.Contains(plan.MaterialId))
                            {
                                dic[group.Key].HalfFirstLevelIds.Add(plan.MaterialId);
                            }
                            //创意id
                            dic[group.Key].Ids.Add(level.MaterialId);
                            //去重
                            dic[group.Key].Ids = dic[group.Key].Ids.Distinct().ToList();
                        }
                        else
                        {
                            // A fully checked and fully visible level-1 node is sent as a whole,
                            // by its own id, without listing its children.
                            if (!dic[group.Key].FirstLevelIds.Contains(plan.MaterialId))
                            {
                                dic[group.Key].FirstLevelIds.Add(plan.MaterialId);
                            }
                        }
                    }
                }
                //计划层级选中是1的，不属于广告组选中
                var jhKeys = this.MyTreeMaterial.GetSelectedKeys(1, false);
                if (jhKeys != null && jhKeys.Count() > 0)
                {
                    foreach (var o in jhKeys)
                    {
                        var data = this.MyTreeMaterial.GetData(o);
                        if (data == null)
                        {
                            continue;
                        }
                        var parent = this.MyTreeMaterial.GetParentData(o);
                        if (parent == null)
                        {
                            continue;
                        }
                        // Entries first created in this pass get only FirstLevelIds; Ids and
                        // HalfFirstLevelIds stay null, which the checks below allow for.
                        if (!dic.TryGetValue(parent.Key, out var f))
                        {
                            //不存在就添加
                            var o1 = new MLeftTreeFilter();
                            o1.accId = parent.AccId;
                            o1.plat = parent.Platform;
                            o1.FirstLevelIds = new List<long>();
                            dic[parent.Key] = o1;
                        }
                        // A level-1 id already recorded as partial is not also added as fully
                        // selected.
                        if (dic[parent.Key].HalfFirstLevelIds == null || !dic[parent.Key].HalfFirstLevelIds.Contains(data.MaterialId))
                        {
                            if (!dic[parent.Key].FirstLevelIds.Contains(data.MaterialId))
                            {
                                dic[parent.Key].FirstLevelIds.Add(data.MaterialId);
                            }
                        }
                    }
                }
                //账户级别选中是1的，比如账户全部选择了
                var zhKey = this.MyTreeMaterial.GetSelectedKeys(0, false);
                if (zhKey != null && zhKey.Count() > 0)
                {
                    foreach (var o in zhKey)
                    {
                        var data = this.MyTreeMaterial.GetData(o);
                        if (data == null)
                        {
                            continue;
                        }
                        // An account reached only through this pass gets a filter with all lists
                        // null, meaning no narrowing by level-1 or level-2 ids.
                        if (!dic.TryGetValue(data.Key, out var f))
                        {
                            //不存在就添加
                            var o1 = new MLeftTreeFilter();
                            o1.accId = data.AccId;
                            o1.plat = data.Platform;
                            dic[data.Key] = o1;
                        }
                        // An account whose filter lists single level-2 ids is partly selected and
                        // keeps its lists as they are.
                        if (dic[data.Key].Ids == null || dic[data.Key].Ids.Count <= 0)
                        {
                            //没部分选择账户
                            if (dic[data.Key].FirstLevelIds != null && dic[data.Key].FirstLevelIds.Count != 0)
                            {
                                //用户可以通过展开，单独取消选中，导致父节点虽然选中，但是下面有子节点是未选中
                                //账户节点选中，但是有创意是未选中
                                bool? check = data.IsChecked;
                                if (IsSearchText)
                                {
                                    // In search mode, the account counts as complete only if all
                                    // its children are visible and every one of them is in
                                    // FirstLevelIds (see MyTreeMaterial_SearchIsComplete).
                                    check = MyTreeMaterial_SearchIsComplete(data.Key, dic[data.Key].FirstLevelIds);
                                }
                                // Only when the check above is true (checked, or complete in
                                // search mode) is FirstLevelIds set to null, standing for the
                                // whole account. Otherwise the explicit list is kept.
                                if (check == true)
                                {
                                    //全选，就是一级全选
                                    dic[data.Key].FirstLevelIds = null;
                                }
                            }
                        }
                    }
                }
                return dic;
            }
            catch (Exception ex)
            {
                LogHelper.Error("GetAccFilterDic", ex);
                // On an error, the entries collected so far are still returned rather than an
                // empty result.
                return dic;
            }
        }

        /// <summary>
        /// 搜索状态下搜索项是否全部选中
        /// </summary>
        /// <param name="key"></param>
        /// <param name="ids"></param>
        /// <returns></returns>
        private bool MyTreeMaterial_SearchIsComplete(string key, List<long> ids)
        {
            // Compares counts only, not identities: the source children, the visible children and
            // the ids must all have the same count. Example: 4 source, 4 visible and 4 ids gives
            // true, while 4, 4 and 3 gives false. Null lists count as empty, so a node with no
            // children and no ids is complete.
            var source = this.MyTreeMaterial.GetSourceChildKeys(key) ?? new List<string>();
            var view = this.MyTreeMaterial.GetViewChildKeys(key) ?? new List<string>();
            if (ids == null)
            {
                ids = new List<long>();
            }
            if (source.Count == view.Count && source.Count == ids.Count)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 搜索状态下子项是否全部显示
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        private bool MyTreeMaterial_SearchChildIsComplete(string key)
        {
            // True when the search hides none of the node's children. This is also the case when
            // both lists are missing, which are treated as empty.
            var source = this.MyTreeMaterial.GetSourceChildKeys(key);
            if (source == null)
            {
                source = new List<string>();
            }
            var view = this.MyTreeMaterial.GetViewChildKeys(key) ?? new List<string>();
            if (source.Count == view.Count)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 获取计划和广告组
        /// </summary>
        /// <returns></returns>
        private List<ExTreeMaterialItem> MyTreeMaterial_AsyncLoadMaterialData(ExTreeMaterialItem oo)
        {
            // Called with an account node oo. Returns a flat list in which each level-1 item is
            // followed directly by its level-2 items. Each item is built with its parent passed to
            // the constructor.
            try
            {
                List<ExTreeMaterialItem> list = new List<ExTreeMaterialItem>();
                var groupColumns = new SqlColumn[] { GroupEditor.GroupId, GroupEditor.GroupName, GroupEditor.Pause,GroupEditor.EditorTag };
                var planColumns = new SqlColumn[] { PlanEditor.PlanId, PlanEditor.PlanName, PlanEditor.Pause, PlanEditor.EditorTag };
                var reader = BGroup.Select(oo.AccId, groupColumns);
                // An account with no level-1 rows returns an empty list before the tag table is
                // read.
                if (reader == null || reader.Count == 0)
                {
                    return new List<ExTreeMaterialItem>();
                }
                // The tag table is read from the database index tied to this account, and its
                // PlanID values are collected into a set used below to make tagged level-2 items
                // bold.
                var dbindex = DBKeyHelper.GetDBIndex(oo.AccId);
                var tagreader= Prilarix.Data.V3.HuiChuan.Tag.Select(Prilarix.Data.V3.HuiChuan.Tag.PlanID).ExecuteDataReader(dbindex);
                HashSet<long> tagsArr = new HashSet<long>();
                foreach (var o2 in tagreader.Read())
                {
                    tagsArr.Add((long)o2[Prilarix.Data.V3.HuiChuan.Tag.PlanID]);
                }
                foreach (var o1 in reader.Read())
                {
                    ExTreeMaterialItem item = new ExTreeMaterialItem(oo);
                    item.AccId = oo.AccId;
                    // Ids and pause flags are read as strings and converted, falling back to 0, so
                    // an unparsable id becomes 0 and only "1" counts as paused.
                    item.MaterialId = MyConvert.ToLong((string)o1[GroupEditor.GroupId], 0L);
                    item.Platform = oo.Platform;//层级的时候继承父级的
                    item.Name = MyConvert.ToString(o1[GroupEditor.GroupName]);
                    item.Pause = MyConvert.ToInt((string)o1[GroupEditor.Pause], 0) == 1 ? true : false;
                    item.Error = string.Empty;
                    item.Tag = null;
                    item.Level = 1;
                    item.DownloadClick = this.ExTreeMaterial_DownloadClick;
                    item.ErrorClick = this.ExTreeMaterial_ErrorClick;
                    // EditorTag 1 gives italic and any other non-zero value gives bold; 0 leaves
                    // the normal style.
                    if((int)o1[GroupEditor.EditorTag] == 1)
                    {
                        item.TextFontStyle = FontStyles.Italic;
                    }
                    else if ((int)o1[GroupEditor.EditorTag] != 0)
                    {
                        item.TextFontWeight = FontWeights.Bold;
                    }
                    list.Add(item);
                    // Level-2 rows are read per level-1 item. A null reader just leaves that item
                    // without children; level-2 items get no click handlers here.
                    var reader1 =BPlan.LeftTreeSelect(oo.AccId, item.MaterialId, planColumns);
                    if (reader1 != null)
                    {
                        foreach (var o2 in reader1.Read())
                        {
                            ExTreeMaterialItem item1 = new ExTreeMaterialItem(item);
                            item1.AccId = oo.AccId;
                            item1.MaterialId = MyConvert.ToLong((string)o2[PlanEditor.PlanId], 0L);
                            item1.Platform = oo.Platform;//层级的时候继承父级的
                            item1.Name = MyConvert.ToString(o2[PlanEditor.PlanName]);
                            item1.Pause = MyConvert.ToInt((string)o2[PlanEditor.Pause], 0) == 1 ? true : false;
                            item1.Error = string.Empty;
                            item1.Tag = null;
                            item1.Level = 2;
                            if ((int)o2[PlanEditor.EditorTag] == 1 )
                            {
                                item1.TextFontStyle = FontStyles.Italic;
                            }
                            else if ((int)o2[PlanEditor.EditorTag] != 0)
                            {
                                item1.TextFontWeight = FontWeights.Bold;
                            }

                            // A styled child makes its parent bold unless the parent is already
                            // italic. An unstyled child whose id is in the tag set is made bold,
                            // and so is its parent.
                            if (item1.TextFontStyle != FontStyles.Normal || item1.TextFontWeight != FontWeights.Normal)
                            {
                                if (item.TextFontStyle != FontStyles.Italic)
                                {
                                    item.TextFontWeight = FontWeights.Bold;
                                }
                            }
                            else if(tagsArr.Contains(item1.MaterialId))
                            {
                                item1.TextFontWeight = FontWeights.Bold;
                                item.TextFontWeight = FontWeights.Bold;
                            }
                            list.Add(item1);
                        }
                    }
                }
                return list;
            }
            catch (Exception ex)
            {
                LogHelper.Error("MyTreeMaterial_AsyncLoadMaterialData", ex);
                // Any error while loading yields an empty list for the account.
                return new List<ExTreeMaterialItem>();
            }
        }

        /// <summary>
        /// 异步获取账户
        /// </summary>
        /// <returns></returns>
        private List<ExTreeMaterialItem> AsyncLoadAccData()
        {
            try
            {
                // The prompt is marshalled onto the UI thread through InvokeHelper because this
                // loader is called from the tree's data-loading path. Accepting it opens the
                // add-account window.
                InvokeHelper.Invoke(() =>
                {
                    if (AppConfig.AccountList == null || AppConfig.AccountList.Count == 0)
                    {
                        var res = JwMessageBox.Show("暂未添加账户，是否立即添加账户？", "提示", JwMessageBoxButton.OKCancel, "确定", "取消");
                        if (res == MessageBoxResult.OK)
                        {
                            SingleOpenAddAccStatic.AddAcc();
                        }
                    }
                });
                List<ExTreeMaterialItem> list = new List<ExTreeMaterialItem>();
                foreach (var o in AppConfig.AccountList)
                {
                    ExTreeMaterialItem item = new ExTreeMaterialItem(null);
                    item.AccId = o.Aid;
                    // For level-0 nodes, MaterialId equals AccId. DeleteAccItems relies on this
                    // when it looks nodes up with the account id in both places.
                    item.MaterialId = o.Aid;
                    item.Platform = (int)o.Plat;
                    item.Name = string.Format("{0}({1})",o.AName,o.Aid);
                    item.Pause = false;
                    item.Error = string.Empty;
                    item.Tag = null;
                    item.Level = 0;
                    item.DownloadClick = this.ExTreeMaterial_DownloadClick;
                    // Only the items built here get PinToTopClick, so pinning is offered on
                    // accounts but not on level-1 or level-2 nodes.
                    item.PinToTopClick = this.ExTreeMaterial_PinToTopClick;
                    item.ErrorClick = this.ExTreeMaterial_ErrorClick;
                    list.Add(item);
                }
                return list;
            }
            catch (Exception ex)
            {
                LogHelper.Error("AsyncLoadAccData", ex);
                return null;
            }
        }

        /// <summary>
        /// 对外方法账户刷新
        /// </summary>
        /// <param name="obj"></param>
        internal void OnRefresh(object obj)
        {
            this.MyTreeMaterial.AsyncSetDataSource();
        }

        /// <summary>
        /// 账户选中状态发生改变
        /// </summary>
        /// <returns></returns>
        internal List<AccItem> OnSelectAccIsChanged()
        {
            try
            {
                List<AccItem> accItems = new List<AccItem>();
                // Maps the selected tree account ids back to AppConfig.AccountList entries. Each
                // id is split into platform and account id, and an entry is kept only when both
                // match.
                var accItems1 = this.MyTreeMaterial.GetSelectedDatas(0, true);
                if (accItems1 != null && accItems1.Count > 0)
                {
                    var accIds = accItems1.Select(p => p.AccId).ToList();
                    foreach (var accId in accIds)
                    {
                        long aid = 0;
                        int plat = 0;
                        // Ids that cannot be split, or that have no matching account, are skipped
                        // silently.
                        if (BAccount.PlatAccIdPrase(accId, out plat, out aid))
                        {
                            var query = AppConfig.AccountList.Find(j => j.Aid == aid && (int)j.Plat == plat);
                            if (query != null)
                            {
                                accItems.Add(query);
                            }
                        }
                    }
                }
                // An empty list means nothing is selected; null means an error occurred.
                return accItems;
            }
            catch (Exception ex)
            {
                LogHelper.Error("账户选中状态发生改变", ex);
                return null;
            }
        }

        /// <summary>
        /// 账户刷新
        /// </summary>
        /// <param name="aPlat"></param>
        /// <param name="aAccId"></param>
        internal void RefreshAccItem(int aPlat, long aAccId)
        {
            try
            {
                // Runs on a background task. The expanded state of the matching account node is
                // recorded before the reload and restored after it.
                Task.Run(() =>
                {
                    string expandKey = null;
                    var list = this.MyTreeMaterial.GetDataList(0);
                    foreach (var o in list)
                    {
                        var target = o.Tag as ExTreeMaterialItem;
                        // Level-0 nodes are matched on Platform and MaterialId, the latter being
                        // the account id for accounts.
                        if (target != null && target.Platform == aPlat && target.MaterialId == aAccId)
                        {
                            expandKey = o.IsExpanded ? o.Key : null;
                            break;
                        }
                    }
                    // Only an account that was expanded has its key restored afterwards; a
                    // collapsed or missing account leaves expandKey null.
                    this.MyTreeMaterial.ReLoadAccItem(aPlat, aAccId);
                    if (!string.IsNullOrEmpty(expandKey))
                    {
                        this.MyTreeMaterial.SetExpand(new string[] { expandKey });
                    }
                });
            }
            catch (Exception ex)
            {
                LogHelper.Error("OnUpdateAcc-5", ex);
            }
        }

        /// <summary>
        /// 账户添加与账户回调
        /// </summary>
        /// <param name="aAccList"></param>
        internal void AddAccItems(List<AccItem> aAccList)
        {
            try
            {
                Task.Run(() =>
                {
                    List<ExTreeMaterialItem> list = new List<ExTreeMaterialItem>();
                    foreach (var o in aAccList)
                    {
                        // Unlike AsyncLoadAccData, these items get no PinToTopClick handler, and
                        // Level, Pause, Error and Tag keep whatever the constructor set.
                        ExTreeMaterialItem item = new ExTreeMaterialItem(null);
                        item.AccId = o.Aid;
                        item.MaterialId = o.Aid;
                        item.Platform = (int)o.Plat;
                        item.Name = string.Format("{0}({1})", o.AName, o.Aid);
                        item.DownloadClick = this.ExTreeMaterial_DownloadClick;
                        item.ErrorClick = this.ExTreeMaterial_ErrorClick;
                        list.Add(item);
                    }
                    this.MyTreeMaterial.AddAccItem(list);
                });
            }
            catch (Exception ex)
            {
                LogHelper.Error("OnUpdateAcc-5", ex);
            }
        }

        /// <summary>
        /// 账户删除
        /// </summary>
        /// <param name="aDeleteAcc"></param>
        internal void DeleteAccItems(List<AccItem> aDeleteAcc)
        {
            try
            {
                Task.Run(() =>
                {
                    foreach (var o in aDeleteAcc)
                    {
                        // The account id is passed as both the account and the level-0 material
                        // id, because account nodes store the same value in both.
                        var item = this.MyTreeMaterial.GetData((int)o.Plat, o.Aid, 0, o.Aid);
                        if (item == null)
                        {
                            continue;
                        }
                        // Nodes are deleted one by one, and the tree is refreshed once after the
                        // loop.
                        this.MyTreeMaterial.DeleteData(item.Key, false);
                    }
                    this.MyTreeMaterial.Refresh();
                });
            }
            catch (Exception ex)
            {
                LogHelper.Error("OnUpdateAcc-5", ex);
            }
        }

        /// <summary>
        /// 单击版本号打开网页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Label_Version_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // Opens the address with the system's default handler; a failure is only logged.
                Process.Start("https://www.client.example/");
            }
            catch (Exception ex)
            {
                LogHelper.Error("Label_Version_MouseLeftButtonDown", ex);
            }
        }

        /// <summary>
        /// 获取筛选条件
        /// </summary>
        /// <returns></returns>
        internal ConcurrentDictionary<long, ConcurrentDictionary<long, List<long>>> GetLayerDic()
        {
            // Returns the cached map until MyTreeMaterial_SelectedChanged clears it. An empty
            // selection returns null and caches nothing.
            if (this._LayerDic != null)
            {
                return this._LayerDic;
            }
            var datas = this.MyTreeMaterial.GetSelectedDatas(false);
            if (datas == null || datas.Count==0)
            {
                return null;
            }
            // Example: a selected level-2 node X under level-1 P in account A gives {A: {P: [X]}}.
            // If only P is selected, it gives {A: {P: []}}. If only the account node is selected,
            // it gives {A: {}}.
            this._LayerDic = new ConcurrentDictionary<long, ConcurrentDictionary<long, List<long>>>();
            foreach (var o in datas)
            {
                var accId = o.AccId;
                if (!this._LayerDic.ContainsKey(accId))
                {
                    this._LayerDic[accId] = new ConcurrentDictionary<long, List<long>>();
                }
                if(o.Level != 0)
                {
                    var planId = o.MaterialId;
                    if (o.Level == 2)
                    {
                        // A level-2 node is filed under its parent's level-1 id, so level-1 and
                        // level-2 selections share one key.
                        planId = o.Parent.MaterialId;
                    }
                    if(!this._LayerDic[accId].ContainsKey(planId))
                    {
                        this._LayerDic[accId][planId] = new List<long>();
                    }
                    if ( o.Level == 2 && !this._LayerDic[accId][planId].Contains(o.MaterialId))
                    {
                        this._LayerDic[accId][planId].Add(o.MaterialId);
                    }
                }
            }
            return this._LayerDic;
        }

        /// <summary>
        /// 设置节点显示名称
        /// </summary>
        /// <param name="aType"></param>
        /// <param name="aDic"></param>
        /// <param name="aValue"></param>
        public void SetName(ELocalMateriayType aType, ConcurrentDictionary<long, List<long>> aDic, string aValue)
        {
            try
            {
                // Any type other than the level-1 one targets level-2 nodes.
                int level = 2;
                if (aType == ELocalMateriayType.广告组)
                {
                    level = 1;
                }
                foreach (var o in aDic)
                {
                    foreach (var k in o.Value)
                    {
                        // The node key is built from the account id, the level and the id. An
                        // empty key means no such node, and it is skipped.
                        var key = this.MyTreeMaterial.GetKey(8, o.Key, level, k);
                        if (!string.IsNullOrEmpty(key))
                        {
                            this.MyTreeMaterial.SetDataName(key, aValue);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("SetName", ex);
            }
        }

        /// <summary>
        /// 设置节点显示名称
        /// </summary>
        /// <param name="aType"></param>
        /// <param name="aDic"></param>
        public void SetName(ELocalMateriayType aType, ConcurrentDictionary<long, List<KeyValueItem>> aDic)
        {
            try
            {
                int level = 2;
                if (aType == ELocalMateriayType.广告组)
                {
                    level = 1;
                }
                foreach (var o in aDic)
                {
                    foreach (var k in o.Value)
                    {
                        // The string key is converted to a long, falling back to 0, and each node
                        // gets its own name from the item value.
                        var key = this.MyTreeMaterial.GetKey(8, o.Key, level, MyConvert.ToLong(k.Key, 0L));
                        if (!string.IsNullOrEmpty(key))
                        {
                            this.MyTreeMaterial.SetDataName(key, k.Value);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("SetName", ex);
            }
        }

        /// <summary>
        /// 设置节点字体样式
        /// </summary>
        /// <param name="aType"></param>
        /// <param name="aDic"></param>
        /// <param name="aValue"></param>
        public void SetFont(ELocalMateriayType aType, ConcurrentDictionary<long, List<long>> aDic, FontWeight aValue)
        {
            try
            {
                // Here the default is level 1, and only this type selects level 2; this is the
                // reverse of the default in SetName.
                int level = 1;
                if (aType == ELocalMateriayType.计划)
                {
                    level = 2;
                }
                foreach (var o in aDic)
                {
                    foreach (var k in o.Value)
                    {
                        var query= this.MyTreeMaterial.GetData(8, o.Key, level, k);
                        // Only nodes still in plain style change, so italic or bold set while
                        // loading from EditorTag or tags is kept.
                        if(query != null && query.TextFontStyle == FontStyles.Normal && query.TextFontWeight == FontWeights.Normal)
                        {
                            this.MyTreeMaterial.SetDataFontWeight(query.Key, aValue);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("SetName", ex);
            }
        }
    }
}
