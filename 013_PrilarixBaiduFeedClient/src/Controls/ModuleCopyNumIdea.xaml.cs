/*
 * Popup control that collects options for a copy operation: a count and, for one choice of type, a
 * set of IDs picked from a customer/plan tree. The constructor keeps the account IDs and hides the
 * tree. Choosing any type other than key "0" shows the tree and, the first time, queues Initialize
 * on the thread pool. Initialize loads the first account's customers, fills each customer's plan
 * list in parallel and passes the sorted result to the tree. GetValue later reads the count and,
 * for type "2", the selected IDs through GetIds, while SetLoading calls marshal label changes
 * through InvokeHelper.BeginInvoke so they work from worker threads.
 */
using Prilarix.Baidu.Feed.Client.Controls.EasyCopy.Models;
using Prilarix.Baidu.Feed.Model;
using Prilarix.Common;
using Prilarix.Control;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Threading;
using Prilarix.Baidu.Feed.Bll;
using Prilarix.Data.V3.Baidufeed;
using Prilarix.Data.V3;
using System.Collections;
using MCustomer = FeedHelpers.FeedDataHelper;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    using static Prilarix.Data.V3.BaiduFeed;


    /// <summary>
    /// 基础数据
    /// </summary>
    public partial class ModuleCopyNumIdea : UserControlPopup, IResultFilter<MEasyCopyValue>
    {


        /// <summary>
        /// 账户ID
        /// </summary>
        private List<long> mAccIds;

        /// <summary>
        /// 账户ID
        /// </summary>
        private List<long> AccIds => mAccIds;

        /// <summary>
        /// 搜索数据
        /// </summary>
        private SearchModel model = new SearchModel();

        /// <summary>
        /// 树形控件面加载的基础数据
        /// </summary>
        private List<JwTreeViewItemData> treeViewItemDataList = new List<JwTreeViewItemData>();

        /// <summary>
        /// 
        /// </summary>
        /// <param name="aAccIds"></param>
        public ModuleCopyNumIdea(List<long> aAccIds)
        {
            // Only element 0 of this list is ever read by the loading and ID lookups, so the
            // remaining accounts only affect the type box text below.
            this.mAccIds = aAccIds;
            InitializeComponent();

            // The tree stays hidden until a type other than key "0" is selected.
            this.JwGroupBox_Group.Visibility = Visibility.Collapsed;

            // The type box's ItemsText is replaced only when more than one account ID was passed;
            // with one or zero IDs the XAML value stays.
            if (AccIds.Count > 1)
            {
                JwGroupBox_Type.ItemsText = "本账号";
            }

            this.GroupTree.IsShowDownloadButton = false;

            // Handlers are attached after InitializeComponent, because the named controls exist
            // only from that point.
            this.JwGroupBox_Type.Selected += JwGroupBox_Type_Selected;
            this.TextBox_SearchPlan.TextChanged += TextBox_SearchPlan_TextChanged;

        }

        #region private 方法

        /// <summary>
        /// 取消
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_Cancel_Click(object sender, RoutedEventArgs e)
        {
            this.SetLoading(false);
        }

        /// <summary>
        /// 所有下载方式，点击一级
        /// </summary>
        /// <param name="item"></param>
        private void JwGroupBox_Type_Selected(KeyValueItem item)
        {
            // 客户 推广专区
            if (item.EqualsKey("0"))
            {
                this.JwGroupBox_Group.Visibility = Visibility.Collapsed;
            }
            // 计划 单元 创意
            else
            {
                this.JwGroupBox_Group.Visibility = Visibility.Visible;

                // Loading runs only while the list is empty, so it happens once per successful
                // fill; if a previous load produced no customers with plans, selecting again
                // retries it.
                if (treeViewItemDataList.Count == 0)
                {
                    // 加载数据
                    ThreadPool.QueueUserWorkItem(Initialize);
                }
            }
        }

        /// <summary>
        /// 排序
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ListView_ListViewResults_Sorting(object sender, DataGridSortingEventArgs e)
        {
            try
            {
                ListCollectionView results = (ListCollectionView)CollectionViewSource.GetDefaultView(null);
                results.SortDescriptions.Clear();
                results.SortDescriptions.Add(new SortDescription
                {
                    Direction = e.Column.SortDirection.Value,
                    PropertyName = e.Column.SortMemberPath
                });
            }
            catch (Exception ex)
            {
                Log.Error("排序", ex);
            }
        }

        /// <summary>
        /// 搜索计划
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TextBox_SearchPlan_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                // Trimming makes a whitespace-only entry an empty name condition.
                var keyword = TextBox_SearchPlan.Text.Trim();

                // A new filter object is assigned on every text change rather than changing the
                // current one, and only the first assignment, made while Filter is still null,
                // leaves Plat unset.
                if (this.GroupTree.Filter == null)
                {
                    this.GroupTree.Filter = new JwTreeViewFilter() { NameCondition = keyword };
                }
                else
                {
                    this.GroupTree.Filter = new JwTreeViewFilter() { Plat = 9, NameCondition = keyword };
                }
            }
            catch (Exception ex)
            {
                Log.Error("搜索计划", ex);
            }
        }

        /// <summary>
        /// 初始化
        /// </summary>
        internal void Initialize(object sender)
        {
            // Set when a message has been shown, so the finally block does not call the
            // one-argument SetLoading and hide the message labels again.
            bool showMessage = false;
            try
            {
                // 正在加载
                this.SetLoading(true);

                // 清空已有数据
                this.treeViewItemDataList.Clear();

                // With no accounts the tree still receives the just-cleared list, so it shows
                // nothing instead of stale entries.
                if (this.AccIds.Count <= 0)
                {
                    this.GroupTree.SetDataSource(treeViewItemDataList);
                    return;
                }

                // 取第一个账户ID获取下面的客户
                var customerList = MCustomer.GetCustomerName(this.AccIds[0], accountType: 3);

                // If the first account has no synced customers the message is shown with the icon
                // hidden, and finally leaves the message label visible.
                if (customerList == null || customerList.Count == 0)
                {
                    showMessage = true;
                    this.SetLoading(false, "当前账户未同步推广账户信息,请先同步");
                    return;
                }

                // 迭代使用多线程读取客户下面的计划
                Parallel.ForEach(customerList, Initialize);

                // Sorting by customer Id descending gives a fixed order regardless of thread
                // timing, e.g. customers added as 5, 12, 7 are shown as 12, 7, 5.
                var orders = this.treeViewItemDataList.OrderByDescending(t => t.Id);

                this.GroupTree.SetDataSource(orders.ToList());
            }
            catch (Exception ex)
            {
                Log.Error("初始化失败", ex);
            }
            finally
            {
                // Every path that did not show a message, including the early return for no
                // accounts and any logged exception, ends by hiding both loading labels.
                if (!showMessage)
                {
                    this.SetLoading(false);
                }
            }
        }

        /// <summary>
        /// 过滤
        /// </summary>
        private void Filter()
        {
            try
            {

                ListCollectionView results = (ListCollectionView)CollectionViewSource.GetDefaultView(null);

                results.Filter = FilterFunc;
            }
            catch (Exception ex)
            {
                Log.Error("过滤", ex);
            }
        }

        /// <summary>
        /// 获取计划列表
        /// </summary>
        /// <param name="accountId">账户标识</param>
        /// <param name="customerId">客户标识</param>
        /// <returns>获取计划列表</returns>
        private List<JwTreeViewItemData> GetPlanList(long accountId, long customerId)
        {
            List<JwTreeViewItemData> plans = new List<JwTreeViewItemData>();

            // Reads the ID, name and pause state of the plans for one account and customer on
            // platform 9.
            IEnumerable<DataReaderItem> data = BGroup.SelectByPlans(9, accountId,
                customerId, new SqlColumn[] { GroupList.GroupId, GroupList.GroupName, Prilarix.Data.V3.BaiduFeed.Group.Pause });

            // An empty or null query result yields an empty list, which makes the caller leave
            // that customer out of the tree.
            if (data == null || data.Count() <= 0)
            {
                return new List<JwTreeViewItemData>();
            }

            foreach (DataReaderItem item in data)
            {
                JwTreeViewItemData model = new JwTreeViewItemData();
                // The casts require the columns to be long, string and int; a mismatch throws
                // InvalidCastException, which is caught and logged per customer by the caller,
                // skipping that customer only.
                model.Id = (long)item[GroupList.GroupId];
                model.Plat = 9;
                model.Name = (string)item[GroupList.GroupName];
                model.Pause = (int)item[Prilarix.Data.V3.BaiduFeed.Group.Pause];
                plans.Add(model);
            }

            return plans;

        }

        /// <summary>
        /// 获取选中的ID
        /// </summary>
        /// <param name="jwTreeViewSelectData"></param>
        /// <returns></returns>
        private List<long> GetIds(JwTreeViewSelectData jwTreeViewSelectData, bool isFind = false)
        {
            List<long> result = new List<long>();

            try
            {
                // A null selection or one without children returns an empty list, which GetValue
                // turns into the "select a unit first" failure.
                if (jwTreeViewSelectData == null || jwTreeViewSelectData.child == null || jwTreeViewSelectData.child.Count <= 0)
                {
                    return result;
                }

                foreach (var item in jwTreeViewSelectData.child)
                {
                    // Nodes with children are walked recursively with isFind set, so below the top
                    // level every leaf's id is collected directly; for example a customer node
                    // with selected children 101 and 102 yields 101 and 102.
                    if (item.child != null && item.child.Count > 0)
                    {
                        result.AddRange(GetIds(item, true));
                    }
                    else
                    {
                        if (isFind)
                        {
                            result.Add(item.id);
                        }
                        else
                        {
                            // A top-level node without children has its id used as a customer ID,
                            // and every group under it in the first account is fetched, so
                            // selecting such a customer returns all its plans.
                            var data = BGroup.SelectByPlans(9, AccIds[0], item.id, new SqlColumn[] { GroupList.GroupId });
                            if (data != null)
                            {
                                foreach (var temp in data)
                                {
                                    result.Add((long)temp[GroupList.GroupId]);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // On an exception the IDs gathered so far are still returned rather than an empty
                // list.
                Log.Error("获取选中的ID时失败", ex);
            }

            return result;

        }

        /// <summary>
        /// 设置加载状态
        /// </summary>
        /// <param name="aValue">是否正在加载</param>
        private void SetLoading(bool aValue)
        {
            try
            {
                // The change is queued through InvokeHelper.BeginInvoke, so this can be called
                // from the thread-pool and Parallel.ForEach threads used during loading.
                InvokeHelper.BeginInvoke(new Action(() =>
                {
                    // Both labels are always toggled together, unlike the overload below, which
                    // leaves the content label's visibility unchanged.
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
                }), null, true, DispatcherPriority.Normal);
            }
            catch (Exception ex)
            {
                Log.Error("设置加载状态失败", ex);
            }
        }

        /// <summary>
        /// 设置加载状态和提示
        /// </summary>
        /// <param name="loading">是否正在加载</param>
        /// <param name="message">提示信息</param>
        private void SetLoading(bool loading, string message)
        {
            InvokeHelper.BeginInvoke(new Action(() =>
            {
                // Only the icon label's visibility follows the flag; the message text is set
                // without changing the content label's visibility.
                this.Label_Loading.Visibility = loading ? Visibility.Visible : Visibility.Collapsed;
                this.Label_Loading_Content.Content = message;
            }), null, true, DispatcherPriority.Normal);
        }

        #endregion

        #region 过滤函数

        /// <summary>
        /// 过滤数据
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        private bool FilterFunc(object obj)
        {
            var model = obj as DownloadViewModel;
            // An empty search text lets every row through; otherwise a row matches when the text
            // is a substring of its name or of its ID digits, e.g. "12" matches ID 3124.
            if (!string.IsNullOrEmpty(this.model.SearchText))
            {
                return model.Name.Contains(this.model.SearchText) || model.ID.ToString().Contains(this.model.SearchText);
            }

            return true;
        }

        #endregion

        #region 继承

        #region 2024年8月30日09:38:53  
        private void Initialize(KeyValueItem dataResult)
        {
            try
            {
                // A key that cannot be parsed becomes customer ID 0 and is still queried.
                var customerId = MyConvert.ToLong(dataResult.Key, 0L);

                // 添加计划列表
                var plans = this.GetPlanList(this.AccIds[0], customerId);

                // Customers with no plans are left out of the tree entirely.
                if (plans.Count > 0)
                {
                    var treeViewPlanData = new JwTreeViewItemData();
                    treeViewPlanData.Id = customerId;
                    treeViewPlanData.Plat = 9;
                    treeViewPlanData.Name = dataResult.Value;
                    treeViewPlanData.SetChild(plans);
                    // The lock is needed because this method runs concurrently from
                    // Parallel.ForEach and List.Add is not thread-safe.
                    lock (this.treeViewItemDataList)
                    {
                        this.treeViewItemDataList.Add(treeViewPlanData);
                    }
                }
            }
            catch (Exception ex)
            {
                // Catching here keeps one customer's failure from aborting the whole parallel
                // loop, so the other customers still load.
                Log.Error("初始化失败", ex);
            }
        }

        #endregion

        #region 2024年8月30日09:38:50 计划  

        /// <summary>
        /// 结果
        /// </summary>
        public Result<MEasyCopyValue> Result { get; private set; } = new Result<MEasyCopyValue>();

        /// <summary>
        ///  获取值
        /// </summary>
        /// <returns></returns>
        public Result<MEasyCopyValue> GetValue()
        {
            // 获取值
            MEasyCopyValue item = new MEasyCopyValue();
            // Convert.ToInt16 throws OverflowException for a count outside the Int16 range, and
            // that exception is not caught in this method.
            item.Num = System.Convert.ToInt16(this.JwTextBox_Num.Value);

            // 批量添加的类型
            if ("2".Equals(JwGroupBox_Type.GetSelectedKey()))
            {
                var list = this.GroupTree.Select();

                var ids = this.GetIds(list);

                // 如果没有查找出对应的ID则认为是没有选中
                if (ids == null || ids.Count == 0)
                {
                    // The same Result instance is used for both failure and success on every call.
                    return this.Result.Fail("请先选择一个单元");
                }
                else
                {
                    item.Ids = ids;
                }
            }
            else
            {
                item.Ids = null;
            }

            return this.Result.Success(item);
        }

        /// <summary>
        /// 抽象类
        /// </summary>
        /// <returns></returns>
        public override IResult ResultFilter()
        {
            // The base class's untyped result is produced by the same path as GetValue.
            return GetValue();
        }

        #endregion

        #region 2024年9月3日12:16:09 复制 
        /// <summary>
        /// 设置值
        /// </summary>
        /// <param name="data"></param>
        public void SetValue(MEasyCopyValue data)
        {

        }

        /// <summary>
        /// 设置显示
        /// </summary>
        /// <param name="curNum"></param>
        public void SetShow(int curNum)
        {
            // The limit is shown as plain text, e.g. curNum 50 gives a description ending in
            // "50条".
            this.SetDesc("数量上限示例：每次复制数量至多为" + curNum.ToString() +  "条");
        }



        #endregion

        #endregion


    }
}
