/*
 * Builds a popup that collects how many copies to make and, when the ad-group target is chosen,
 * which plans to copy, and returns both through GetValue as a Result. The constructor reads option
 * rows for the first account, by plan ids or else by idea ids, and keeps the distinct Key, Value
 * and Tag values in three lists. Those lists set the type selector's label and later decide the
 * filter LoadDataTree passes to GetPlanList. LoadDataTree is queued on the thread pool when a
 * non-person type is selected, and it fills the shared node list and the tree. GetValue walks the
 * tree's selection to collect plan ids.
 */
using Prilarix.Common;
using Global = Prilarix.TouTiao.PubGlobal;
using Prilarix.Control;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.TouTiao;
using Prilarix.TouTiao.Bll;
using Prilarix.TouTiao.Client.Controls.Interface;
using Prilarix.TouTiao.Client.Controls.Models;
using Prilarix.TouTiao.Model;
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
using System.Windows.Media.Animation;
using System.Windows.Threading;
using Prilarix.TouTiao.Client.Controls.EasyCopy.Models;

namespace Prilarix.TouTiao.Client.Controls
{
    /// <summary>
    /// 配置复制数量
    /// </summary>
    public partial class ModuleCopyNumIdea : UserControlPopup, IResultFilter<MEasyCopyValue>
    {
        /// <summary>
        /// 检索账户对象
        /// </summary>
        private List<long> _accIds;

        /// <summary>
        /// 查询条件
        /// </summary>
        private SearchModel _model = new SearchModel();

        /// <summary>
        /// Group nodes built by LoadDataTree, each holding its plans as children. Parallel workers
        /// add to it under a lock on the list itself. While it is empty, selecting a non-person
        /// type queues another load.
        /// </summary>
        private List<JwTreeViewItemData> _jwTreeviewItems = new List<JwTreeViewItemData>();

        /// <summary>
        /// 查询条件的treeview下拉选项
        /// </summary>
        private List<KeyValueItem> _selectOptionItems = new List<KeyValueItem>();

        /// <summary>
        /// 查询条件的选项ID，投放目标
        /// </summary>
        private List<int> _selectADKey = new List<int>();

        /// <summary>
        /// 查询条件的选项ID，营销目标
        /// </summary>
        private List<int> _selectADMarketingGoal = new List<int>();

        /// <summary>
        /// 查询条件的选项ID，投放场景
        /// </summary>
        private List<int> _selectADScene = new List<int>();

        /// <summary>
        /// Hides the loading labels. It uses the single-argument overload, so it can be called from
        /// any thread.
        /// </summary>
        private void Balloon_UserPower_Show(object sender, RoutedEventArgs e)
        {
            SetLoading(false);
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public ModuleCopyNumIdea(List<long> aAccIds, List<long> planids = null, List<long> ideaids = null)
        {
            // Later code indexes _accIds[0], so the caller must pass at least one account id.
            _accIds = aAccIds;

            InitializeComponent();

            JwGroupBox_Plan.Visibility = Visibility.Collapsed;

            // With several accounts the selector label becomes "计划". The check further down can
            // still replace it with "广告".
            if (_accIds.Count > 1)
            {
                JwGroupBox_Type.ItemsText = "计划";
            }

            // Plan ids take precedence; idea ids are used only when planids is null. Both lookups
            // use only the first account.
            if (planids != null)
            {
                _selectOptionItems = MSelectOptionData.GetADKeyKey(_accIds[0], planids);
            }
            else
            {
                _selectOptionItems = MSelectOptionData.GetADKeyKeyByIdeaIds(_accIds[0], ideaids);
            }

            if (_selectOptionItems.Count > 0)
            {
                // Collects the distinct values of each column independently, so the three lists
                // may have different lengths.
                foreach (KeyValueItem item in _selectOptionItems)
                {
                    if (!_selectADKey.Contains(MyConvert.ToInt(item.Key, 0)))
                    {
                        _selectADKey.Add(MyConvert.ToInt(item.Key, 0));
                    }

                    if (!_selectADMarketingGoal.Contains(MyConvert.ToInt(item.Value, 0)))
                    {
                        _selectADMarketingGoal.Add(MyConvert.ToInt(item.Value, 0));
                    }

                    if (!_selectADScene.Contains(MyConvert.ToInt(item.Tag, 0)))
                    {
                        _selectADScene.Add(MyConvert.ToInt(item.Tag, 0));
                    }
                }
            }

            // Any column with more than one distinct value switches the label to "广告". For
            // example, two rows with keys 1 and 2 but the same Value and Tag give _selectADKey {1,
            // 2}, so the label changes and LoadDataTree later asks GetPlanList with -1 for all
            // three filters.
            if (_selectADKey.Count > 1 || _selectADMarketingGoal.Count > 1 || _selectADScene.Count > 1)
            {
                JwGroupBox_Type.ItemsText = "广告";
            }

            GroupTree.IsShowDownloadButton = false;

            // Handlers are attached after all the set-up above, so the label changes made in the
            // constructor do not reach MyRadioTabEvent_Selected.
            JwGroupBox_Type.Selected += new Action<KeyValueItem>(MyRadioTabEvent_Selected);
            TextBox_SearchPlan.TextChanged += new TextChangedEventHandler(SearchAplan_TextChanged);
        }

        /// <summary>
        /// The person target hides the plan tree. Any other key shows it and loads the tree on a
        /// worker thread if no nodes are held yet. A load that found nothing leaves the list empty,
        /// so the next selection loads again.
        /// </summary>
        private void MyRadioTabEvent_Selected(KeyValueItem a)
        {
            if (a.EqualsKey(Global.TARGET_PERSON))
            {
                JwGroupBox_Plan.Visibility = Visibility.Collapsed;
            }
            else
            {
                JwGroupBox_Plan.Visibility = Visibility.Visible;
                if (_jwTreeviewItems.Count == 0)
                {
                    ThreadPool.QueueUserWorkItem(new WaitCallback(LoadDataTree), null);
                }
            }
        }

        private void DataGrid1_Sorting(object sender, DataGridSortingEventArgs e)
        {
            try
            {
                ListCollectionView result = (ListCollectionView)CollectionViewSource.GetDefaultView(null);
                result.SortDescriptions.Clear();
                result.SortDescriptions.Add(new SortDescription()
                {
                    Direction = e.Column.SortDirection.Value,
                    PropertyName = e.Column.SortMemberPath
                });
            }
            catch (Exception ex)
            {
                JwHelper.mylog.Error("ModuleSubCopyNum_V4_Sorting", ex);
            }
        }

        /// <summary>
        /// Rebuilds the tree filter on every keystroke from the trimmed text. When a filter already
        /// exists, the new one also sets Plat to PlatType.ad; the first filter created has no Plat.
        /// </summary>
        private void SearchAplan_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                string aFilterString = TextBox_SearchPlan.Text.Trim();
                if (GroupTree.Filter == null)
                {
                    GroupTree.Filter = new JwTreeViewFilter()
                    {
                        NameCondition = aFilterString,
                    };
                }
                else
                {
                    GroupTree.Filter = new JwTreeViewFilter()
                    {
                        Plat = PlatType.ad,
                        NameCondition = aFilterString,
                    };
                }
            }
            catch (Exception ex)
            {
                JwHelper.mylog.Error("ModuleSubCopyNum_V4_SearchPlan_TextChanged", ex);
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread, so the loading labels are switched through SetLoading,
        /// which posts to the dispatcher. The list is cleared first so that a repeated load does
        /// not duplicate nodes.
        /// </summary>
        internal void LoadDataTree(object obj)
        {
            bool showMessage = false;
            try
            {
                SetLoading(true);

                _jwTreeviewItems.Clear();

                // With no accounts, the tree gets the empty list and the method returns early. The
                // finally block still hides the loading labels.
                if (_accIds.Count == 0)
                {
                    GroupTree.SetDataSource(_jwTreeviewItems);
                    return;
                }

                List<KeyValueItem> planList = new List<KeyValueItem>();

                // The plan list is filtered by type only when each of the three option lists holds
                // exactly one value. Otherwise -1 is passed for all three.
                if (_selectADKey.Count == 1 && _selectADMarketingGoal.Count == 1 && _selectADScene.Count == 1)
                {
                    planList = MSelectOptionData.GetPlanList(_accIds[0], _selectADKey[0], _selectADMarketingGoal[0], _selectADScene[0]);
                }
                else
                {
                    planList = MSelectOptionData.GetPlanList(_accIds[0], -1, -1, -1);
                }

                // An empty result shows a message in place of the spinner; the finally block then
                // leaves the label visible.
                if (planList == null || planList.Count == 0)
                {
                    showMessage = true;
                    SetLoading(false, "当前条件下无数据");
                    return;
                }

                // Each group's plans are fetched in parallel. A group whose fetch throws is logged
                // and skipped, so the tree may show fewer groups without any error reaching the
                // user.
                Parallel.ForEach(planList, (v) =>
                {
                    try
                    {
                        long groupId = MyConvert.ToLong(v.Key, 0);
                        List<JwTreeViewItemData> planData = GetChildByGroupId(_accIds[0], groupId);

                        //当该类广告下有广告时才去添加
                        if (planData.Count > 0)
                        {
                            JwTreeViewItemData data = new JwTreeViewItemData();
                            data.Id = groupId;
                            data.Plat = PlatType.ad;
                            data.Name = v.Value;
                            data.SetChild(planData);

                            lock (_jwTreeviewItems)
                            {
                                _jwTreeviewItems.Add(data);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        JwHelper.mylog.Error("LoadDataTree", ex);
                    }
                });

                // Parallel.ForEach adds nodes in no fixed order. Sorting by Id, highest first,
                // gives the tree a stable order on every load.
                var newSort = _jwTreeviewItems.OrderByDescending(t => t.Id);
                GroupTree.SetDataSource(newSort.ToList());
            }
            catch (Exception ex)
            {
                JwHelper.mylog.Error("LoadDataTree", ex);
            }
            finally
            {
                // Runs on every exit path, including the early returns, so the indicator is always
                // cleared; after the empty-result message the label stays visible.
                if (!showMessage)
                {
                    SetLoading(false);
                }
            }
        }

        /// <summary>
        /// The view filter keeps an item when the search text is empty, when its Name contains the
        /// text, or when its ID written as a string contains it. For example, the text "12" keeps
        /// an item with ID 5123 even if its name does not match.
        /// </summary>
        private void Filter()
        {
            try
            {
                ListCollectionView result = (ListCollectionView)CollectionViewSource.GetDefaultView(null);
                result.Filter = delegate (object item)
                {
                    DownloadViewModel aModel = item as DownloadViewModel;
                    if (!string.IsNullOrEmpty(_model.SearchText))
                    {
                        if (!aModel.Name.Contains(_model.SearchText))
                        {
                            return aModel.ID.ToString().Contains(_model.SearchText);
                        }
                        else
                        {
                            return true;
                        }
                    }
                    else
                    {
                        return true; //默认情况下全部显示。
                    }
                };
            }
            catch (Exception ex)
            {
                JwHelper.mylog.Error("ModuleSubCopyNum_V4_Download_Filter", ex);
            }
        }

        /// <summary>
        /// 根据GroupId获取广告
        /// </summary>
        private List<JwTreeViewItemData> GetChildByGroupId(long accId, long groupId)
        {
            // Returns an empty list when the query yields nothing. LoadDataTree relies on that to
            // drop the group.
            List<JwTreeViewItemData> list = new List<JwTreeViewItemData>();
            var plan = BPlan.SelectByGroups(accId, groupId, new SqlColumn[] {
                PlanList.PlanId,
                PlanList.PlanName,
                Prilarix.Data.V3.TouTiao.Plan.Pause
            });

            if (plan != null && plan.Count > 0)
            {
                foreach (var v in plan.Read())
                {
                    JwTreeViewItemData child = new JwTreeViewItemData();
                    child.Id = MyConvert.ToLong((string)v[PlanList.PlanId], 0);
                    child.Plat = PlatType.ad;
                    child.Name = v[PlanList.PlanName].ToString();
                    child.Pause = MyConvert.ToInt((string)v[Prilarix.Data.V3.TouTiao.Plan.Pause], 0);
                    list.Add(child);
                }
            }
            return list;
        }

        /// <summary>
        /// 获取树型控件选择的aids
        /// </summary>
        private List<long> GetTreeSelectLodIds(JwTreeViewSelectData aSelectData, bool isLast = false)
        {
            List<long> idsobj = new List<long>();
            try
            {
                if (aSelectData == null || aSelectData.child == null || aSelectData.child.Count <= 0)
                {
                    return idsobj;
                }
                foreach (JwTreeViewSelectData item in aSelectData.child)
                {
                    if (item.child != null && item.child.Count > 0)
                    {
                        idsobj.AddRange(GetTreeSelectLodIds(item, true));
                    }
                    else if (isLast)
                    {
                        idsobj.Add(item.id);
                    }
                    else
                    {
                        var plan = BPlan.SelectByGroups(_accIds[0], item.id, new SqlColumn[] { PlanList.PlanId });

                        if (plan != null)
                        {
                            foreach (var v in plan.Read())
                            {
                                idsobj.Add(MyConvert.ToLong((string)v[PlanList.PlanId], 0));
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                JwHelper.mylog.Error("GetTreeSelectLodIds", ex);
            }
            return idsobj;
        }

        /// <summary>
        /// 设置加载动画是否启用
        /// </summary>
        /// <param name="a">是否显示加载动画</param>
        private void SetLoading(bool a)
        {
            // The lambda posted below captures this local and the flag a, and it runs later on the
            // dispatcher. That lets worker threads call this method.
            ModuleCopyNumIdea moduleCopyNum_V4 = this;
            try
            {
                // The call is posted asynchronously, so several SetLoading calls take effect in
                // the order they were posted, not at once.
                InvokeHelper.BeginInvoke(_Execute, null, true, DispatcherPriority.Normal);
                void _Execute()
                {
                    if (a)
                    {
                        moduleCopyNum_V4.Label_Loading.Visibility = Visibility.Visible;
                        moduleCopyNum_V4.Label_Loading_Content.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        moduleCopyNum_V4.Label_Loading.Visibility = Visibility.Collapsed;
                        moduleCopyNum_V4.Label_Loading_Content.Visibility = Visibility.Collapsed;
                    }
                }
            }
            catch (Exception ex)
            {
                JwHelper.mylog.Error("ModuleSubCopyNum_V4_SetLoading", ex);
            }
        }

        /// <summary>
        /// 设置加载动画加标题是启用
        /// </summary>
        /// <param name="loading">是否显示加载动画</param>
        /// <param name="message">标题</param>
        private void SetLoading(bool loading, string message)
        {
            // Sets only Label_Loading's visibility and the content text. Label_Loading_Content
            // keeps whatever visibility it had, which lets the message stay shown after the
            // spinner hides.
            InvokeHelper.BeginInvoke(_Execute, null, true, DispatcherPriority.Normal);
            void _Execute()
            {
                Label_Loading.Visibility = (loading) ? Visibility.Visible : Visibility.Collapsed;
                Label_Loading_Content.Content = message;
            }
        }

        /// <summary>
        /// 返回结果
        /// </summary>
        public Result<MEasyCopyValue> Result { get; private set; } = new Result<MEasyCopyValue>();

        /// <summary>
        /// 返回结果
        /// </summary>
        public Result<MEasyCopyValue> GetValue()
        {
            MEasyCopyValue value = new MEasyCopyValue();

            // The count is converted to Int16. Convert.ToInt16 throws for values outside that
            // range, and GetValue does not catch it.
            value.Num = Convert.ToInt16(JwTextBox_Num.Value);

            // Plan ids are collected only for the ad-group target. Any other selection returns
            // null Ids with a successful result.
            if (Global.TARGET_ADGROUP.Equals(JwGroupBox_Type.GetSelectedKey()))
            {
                //获取树控件选中的item项，展开的item项则不算
                JwTreeViewSelectData selectData = GroupTree.Select();
                List<long> ids = GetTreeSelectLodIds(selectData);

                // An ad-group target with no plans resolved fails with "未选择广告" instead of
                // returning an empty id list.
                if (ids == null || ids.Count == 0)
                {
                    return new Result<MEasyCopyValue>().Fail("未选择广告");
                }

                value.Ids = ids;
            }
            else
            {
                value.Ids = null;
            }

            return new Result<MEasyCopyValue>().Success(value);
        }

        /// <summary>
        /// Each call builds a new Result from the current inputs through GetValue. It does not read
        /// the Result property.
        /// </summary>
        public override IResult ResultFilter()
        {
            return GetValue();
        }

        public void SetValue(MEasyCopyValue data)
        {
        }

        /// <summary>
        /// Puts the given count of undeleted ads into the popup's description, which says that
        /// target accounts already holding that many are not copied to.
        /// </summary>
        public void SetShow(int curNum)
        {
            SetDesc("当前账号下有" + curNum.ToString() + "个未删除的广告，目标复制账户的数量等于该值时不复制");
        }
    }
}
