/*
 * A popup that collects copy options: a count and, when the type key "2" is selected, a list of
 * group ids picked from a plan/group tree. Choosing any type other than "Main" shows the tree and,
 * while it is still empty, loads it on a thread-pool thread. LoadData fetches the first account's
 * plans, and SearchGroup runs in parallel for each plan to collect its groups into the shared
 * TreeViewDatas list, which is sorted and handed to GroupTree. The loading labels are switched on
 * the UI thread through SetLoading. GetValue, also reached through ResultFilter, reads the count
 * and turns the tree selection into group ids with RecursionTreeData.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.KuaiShou;
using Prilarix.KuaiShou.Bll;
using Prilarix.KuaiShou.Client.Controls.EasyCopy.Models;
using Prilarix.KuaiShou.Model;
using log4net;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;

namespace Prilarix.KuaiShou.Client.Controls
{
    /// <summary>
    /// ModuleCopyNumIdea.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleCopyNumIdea : UserControlPopup, IResultFilter<MEasyCopyValue>
    {

        /// <summary>
        /// Account ids given to the constructor; every query uses only the first element, and an
        /// empty list makes LoadData show an empty tree.
        /// </summary>
        private List<long> AccIds { get; set; } = new List<long>();

        /// <summary>
        /// Holds the SearchText that ListFilter matches against.
        /// </summary>
        SearchModel _model = new SearchModel();

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="aAccIds"></param>
        public ModuleCopyNumIdea(List<long> aAccIds)
        {

            this.AccIds = aAccIds;

            this.InitializeComponent();
            // The group tree stays hidden until a type other than "Main" is chosen.
            this.JwGroupBox_Group.Visibility = Visibility.Collapsed;
            if (this.AccIds.Count > 1)
            {
                // With more than one account the option box gets a different item set, named by
                // this text key.
                this.JwGroupBox_Type.ItemsText = @"CopyIdea_多账户选项";
            }
            // 禁用快速下载功能
            this.GroupTree.IsShowDownloadButton = false;

            // Handlers are attached after InitializeComponent so the controls they touch already
            // exist.
            JwGroupBox_Type.Selected += JwGroupBox_Type_Selected;
            TextBox_SearchPlan.TextChanged += TextBox_SearchPlan_TextChanged;
        }

        /// <summary>
        /// 刷新按钮
        /// </summary>
        /// <param name="aSender"></param>
        /// <param name="aEventArgs"></param>
        private void Button_Refresh_Clicked(object aSender, RoutedEventArgs aEventArgs)
        {
            // Refresh only hides the loading labels; it does not reload the tree.
            this.SetLoading(false);
        }


        #region 加载层级数据

        /// <summary>
        /// 层级数据
        /// </summary>
        List<JwTreeViewItemData> TreeViewDatas = new List<JwTreeViewItemData>();

        /// <summary>
        /// 层级数据加载锁
        /// </summary>
        private readonly object _loadDataLock = new object();

        /// <summary>
        /// 下拉选
        /// </summary>
        /// <param name="aKv"></param>
        private void JwGroupBox_Type_Selected(KeyValueItem aKv)
        {

            if (aKv.EqualsKey(@"Main"))
            {
                this.JwGroupBox_Group.Visibility = Visibility.Collapsed;
            }
            else
            {
                this.JwGroupBox_Group.Visibility = Visibility.Visible;
                // A load runs only while the list is empty, so filled data is never reloaded; a
                // load in which no plan had groups leaves it empty, and the next selection loads
                // again.
                if (TreeViewDatas.Count == 0)
                {
                    ThreadPool.QueueUserWorkItem(LoadData);
                }
            }
        }

        /// <summary>
        /// 加载层级数据
        /// </summary>
        /// <param name="aLoading"></param>
        internal void LoadData(object aLoading)
        {
            bool showMessage = false;
            // The monitor stops two queued loads from clearing and filling TreeViewDatas at the
            // same time; it is released in finally.
            Monitor.Enter(_loadDataLock);
            try
            {
                //是否正在加载
                this.SetLoading(true);
                //清空数据
                this.TreeViewDatas.Clear();
                //所有账户ids
                if (this.AccIds.Count <= 0)
                {
                    this.GroupTree.SetDataSource(TreeViewDatas);
                    return;
                }
                //账户ID
                long accID = this.AccIds[0];
                // Each plan item carries the plan id in its key and the plan name in its value,
                // which SearchGroup reads.
                var plans = KuaiShouClient.Data.KuaiShouDataHelper.GetAllPlanList(accID);
                if (plans == null || plans.Count == 0)
                {
                    // This message is shown while the spinner is hidden, and the finally block
                    // leaves the label visible.
                    showMessage = true;
                    this.SetLoading(false, "加载计划数据时，请求服务器失败");
                    return;
                }
                // Parallel.ForEach returns only after every plan has been processed, so the list
                // is complete before it is sorted.
                Parallel.ForEach(plans, SearchGroup);
                // Plans finish in no fixed order, so sorting by plan id descending gives a stable
                // tree; plans 3, 9 and 5 appear as 9, 5, 3.
                var datas = this.TreeViewDatas.OrderByDescending(t => t.Id);
                this.GroupTree.SetDataSource(datas.ToList());
            }
            catch (Exception ex)
            {
                // The error is only logged; finally still hides the loading labels.
                LogHelper.Log.Error(@"计划树", ex);
            }
            finally
            {
                //是否正在加载
                if (!showMessage)
                {
                    this.SetLoading(false);
                }
                Monitor.Exit(_loadDataLock);
            }
        }

        /// <summary>
        /// 计划下的组
        /// </summary>
        /// <param name="kv"></param>
        private void SearchGroup(KeyValueItem kv)
        {
            try
            {
                // The plan key is converted to a long, with 0 passed as the fallback.
                long planId = MyConvert.ToLong(kv.Key, 0L);
                var datas = this.GetGroups(this.AccIds[0], planId);
                // Plans without groups are left out of the tree.
                if (datas.Count > 0)
                {
                    var t = new JwTreeViewItemData() { Id = planId, Plat = 7, Name = kv.Value };
                    t.SetChild(datas);
                    // Several parallel SearchGroup calls add to the same List, which is not
                    // thread-safe, so each add is locked.
                    lock (this.TreeViewDatas)
                    {
                        this.TreeViewDatas.Add(t);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error(@"计划树", ex);
            }
        }

        #endregion


        #region SetLoading
        /// <summary>
        /// 搜索计划
        /// </summary>
        /// <param name="aSender"></param>
        /// <param name="aEventArgs"></param>
        private void TextBox_SearchPlan_TextChanged(object aSender, TextChangedEventArgs aEventArgs)
        {
            try
            {
                var searchText = this.TextBox_SearchPlan.Text.Trim();
                // The first filter sets only the name; every later change also sets Plat to 7, the
                // value every tree node carries.
                if (this.GroupTree.Filter == null)
                {
                    this.GroupTree.Filter = new JwTreeViewFilter()
                    {
                        NameCondition = searchText
                    };
                }
                else
                {
                    this.GroupTree.Filter = new JwTreeViewFilter()
                    {
                        Plat = 7,
                        NameCondition = searchText
                    };
                }
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error(@"搜索计划树", ex);
            }
        }

        /// <summary>
        /// 列实现排序
        /// </summary>
        /// <param name="aSender"></param>
        /// <param name="aEventArgs"></param>
        private void DataGrid_Downloads_Sorting(object aSender, DataGridSortingEventArgs aEventArgs)
        {
            try
            {
                var view = (ListCollectionView)CollectionViewSource.GetDefaultView(null);
                view.SortDescriptions.Clear();
                // The view's previous sort is replaced by this single column; a column with no
                // sort direction makes .Value throw, and that is logged.
                view.SortDescriptions.Add(new SortDescription { Direction = aEventArgs.Column.SortDirection.Value, PropertyName = aEventArgs.Column.SortMemberPath });
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error(@"[53]", ex);
            }
        }

        /// <summary>
        /// 设置列表过滤
        /// </summary>
        private void SetListFilter()
        {
            try
            {
                ((ListCollectionView)CollectionViewSource.GetDefaultView(null)).Filter = ListFilter;
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error(@"列表过滤", ex);
            }
        }

        /// <summary>
        /// 按名称或ID过滤
        /// </summary>
        /// <param name="aItem"></param>
        /// <returns></returns>
        private bool ListFilter(object aItem)
        {
            var item = aItem as DownloadViewModel;
            // An empty search passes every item; otherwise an item passes when its name contains
            // the text or its ID does, e.g. "12" matches ID 3120.
            if (!string.IsNullOrEmpty(_model.SearchText))
            {
                if (!item.Name.Contains(_model.SearchText))
                {
                    return item.ID.ToString().Contains(_model.SearchText);
                }
                return true;
            }
            return true;
        }

        /// <summary>
        /// 设置加载条加载完成
        /// </summary>
        private void SetLoading(bool aValue)
        {
            try
            {
                // LoadData calls this from a pool thread, so the label changes are queued to the
                // control's dispatcher.
                InvokeHelper.BeginInvoke(this, () =>
                {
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
                }, "");
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error(@"加载状态", ex);
            }
        }
        /// <summary>
        /// 加载进度
        /// </summary>
        private void SetLoading(bool aLoading, string message)
        {
            // This overload leaves Label_Loading_Content's visibility as it is and only changes
            // its text.
            InvokeHelper.BeginInvoke(this, () =>
            {
                this.Label_Loading.Visibility = (aLoading ? Visibility.Visible : Visibility.Collapsed);
                this.Label_Loading_Content.Content = message;
            }, "");
        }

        #endregion

        #region 接口 - IResultFilter
        private Result<MEasyCopyValue> _inlineResult = new Result<MEasyCopyValue>();

        public Result<MEasyCopyValue> Result 
        { 
            get => _inlineResult; 
            private set => _inlineResult = value; 
        }

        /// <summary>
        /// 获取值 - IResultFilter接口实现
        /// </summary>
        /// <returns></returns>
        public Result<MEasyCopyValue> GetValue()
        {
            var value = new MEasyCopyValue();
            // Convert.ToInt16 throws for values outside the Int16 range, such as 40000.
            value.Num = Convert.ToInt16(this.JwTextBox_Num.Value);
            var selType = this.JwGroupBox_Type.GetSelectedKey();
            // Only type key "2" uses the tree selection; all other keys copy without ids.
            if (@"2".Equals(selType))
            {
                var selData = this.GroupTree.Select();
                var ids = this.RecursionTreeData(selData);
                if(ids == null || ids.Count == 0)
                {
                    // An empty selection, or one whose plans yield no groups, is reported as a
                    // failure.
                    return this.Result.Fail(@"请选择计划");
                }
                value.Ids = ids;
            }
            else
            {
                value.Ids = null;
            }
            return this.Result.Success(value);
        }
        /// <summary>
        /// 获取值 - 重写基类方法
        /// </summary>
        /// <returns></returns>
        public override IResult ResultFilter()
        {
            // The override returns the same result as GetValue, so both entry points behave alike.
            return GetValue();
        }

        /// <summary>
        /// 设置值
        /// </summary>
        /// <param name="data"></param>
        public void SetValue(MEasyCopyValue data)
        {
        }

        /// <summary>
        /// 终止计划显示个数
        /// </summary>
        /// <param name="curNum"></param>
        public void SetShow(int curNum)
        {
            // The shown count is the total of plans including their child plans.
            this.SetDesc(@"计划个数" + curNum.ToString() + @"（此处个数指计划含子级计划个数总和）");
        }

        /// <summary>
        /// 每个计划下的组
        /// </summary>
        /// <returns></returns>
        private List<JwTreeViewItemData> GetGroups(long accID, long planId)
        {
            // Returns an empty list when the query gives null or no rows.
            var list = new List<JwTreeViewItemData>();
            var dbDatas = BGroup.SelectByPlan(accID, planId, 4, GroupList.GroupId, GroupList.GroupName, Group.Pause);
            if (dbDatas != null && dbDatas.Count() > 0)
            {
                foreach (var item in dbDatas)
                {
                    var tv = new JwTreeViewItemData();
                    tv.Id = (long)item[GroupList.GroupId];
                    tv.Plat = 7;
                    tv.Name = (string)item[GroupList.GroupName];
                    // A null group name is stored as an empty string.
                    if(tv.Name == null)
                        tv.Name = string.Empty;
                    tv.Pause = (int)item[Group.Pause];
                    list.Add(tv);
                }
            }
            return list;
        }

        /// <summary>
        /// 树类型数据
        /// </summary>
        /// <param name="data"></param>
        private List<long> RecursionTreeData(JwTreeViewSelectData data, bool isGroup = false)
        {
            var ids = new List<long>();
            try
            {
                // No selection, or a selection without children, yields an empty list.
                if (data == null || data.child == null || data.child.Count <= 0)
                {
                    return ids;
                }
                foreach (var item in data.child)
                {
                    // A node with selected children is descended with isGroup true, so its leaf
                    // children are taken as group ids; plan 10 with selected groups 101 and 102
                    // adds 101 and 102.
                    if(item.child != null && item.child.Count > 0)
                    {
                        ids.AddRange(this.RecursionTreeData(item, true));
                    }
                    else if(isGroup)
                    {
                        ids.Add(item.id);
                    }
                    else
                    {
                        // A top-level leaf is a plan with no selected children, so all of that
                        // plan's groups are read from storage; plan 20 with groups 201 and 202
                        // adds both.
                        var groups = BGroup.SelectByPlan(this.AccIds[0], item.id, 4, Group.GroupId);
                        if (groups != null)
                        {
                            foreach (var gr in groups)
                            {
                                ids.Add((long)gr[Group.GroupId]);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // After an error the ids gathered so far are still returned.
                LogHelper.Log.Error(@"复制投诉[278]", ex);
            }
            return ids;
        }
        #endregion
    }
}
