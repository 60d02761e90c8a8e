/*
 * A popup control for choosing how many copies to make and, for any choice other than "group",
 * which plans to copy. The constructor wires the type selector and the search box. Picking a
 * non-group type shows the plan tree and, if nothing has been loaded yet, queues ShowData on a
 * thread-pool thread. ShowData fetches the account's groups, loads each group's plans in parallel
 * into a shared list under a lock, and gives the tree that list sorted by id, descending. GetValue
 * reads the number box and collects plan ids from the tree selection through GetDownloadIds.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using Prilarix.Control;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.HuiChuan.Client.Controls.EasyCopy.Models;
using System.Collections.Generic;
using Prilarix.HuiChuan.Bll;
using Prilarix.Common;
using Prilarix.HuiChuan.Model;
using System.Threading;
using System.Windows.Threading;
using System.Threading.Tasks;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// Interaction logic for ModuleCopyNumIdea.xaml
    /// </summary>
    public partial class ModuleCopyNumIdea : UserControlPopup, IResultFilter<MEasyCopyValue>
    {
        /// <summary>
        /// When this is 1, ShowData narrows both groups and plans through SelectManager; ShowData
        /// reads it when it runs, so it must be set before loading starts.
        /// </summary>
        int showtype = 0;
        public void SetShowType(int showtype)
        {
            this.showtype = showtype;
        }
        /// <summary>
        /// Only the first id is used in queries; the count decides the type label and the empty
        /// case in ShowData.
        /// </summary>
        List<long> accIds { get; set; }
        SearchModel searchModel = new SearchModel();

        /// <summary>
        /// Filled by ShowData's parallel loop and used as its lock object; when it is empty,
        /// selecting a non-group type triggers a load.
        /// </summary>
        List<JwTreeViewItemData> huichuanDownloadViewModels = new List<JwTreeViewItemData>();

        public ModuleCopyNumIdea(List<long> aAccIds)
        {
            accIds = aAccIds;
            InitializeComponent();
            JwGroupBox_Plan.Visibility = Visibility.Collapsed;
            // With more than one account id, the type selector's items text becomes "单元".
            if (this.accIds.Count > 1)
            {
                JwGroupBox_Type.ItemsText = "单元";
            }
            this.GroupTree.IsShowDownloadButton = false;
            this.JwGroupBox_Type.Selected += JwGroupBox_Type_Selected; ;
            this.TextBox_SearchPlan.TextChanged += TextBox_Search_TextChanged;
        }

        private void JwButton_OK_Click(object a, RoutedEventArgs b)
        {
            SetWaiting(false);
        }

        /// <summary>
        /// The "group" key hides the plan tree; any other key shows it.
        /// </summary>
        private void JwGroupBox_Type_Selected(KeyValueItem a)
        {
            if (a.EqualsKey("group"))
            {
                JwGroupBox_Plan.Visibility = Visibility.Collapsed;
            }
            else
            {
                JwGroupBox_Plan.Visibility = Visibility.Visible;
                // A load that found no plans leaves the list empty, so selecting again queues
                // another load.
                if (huichuanDownloadViewModels.Count == 0)
                {
                    // ShowData runs off the UI thread, which is why it locks the shared list and
                    // updates labels through InvokeHelper.
                    ThreadPool.QueueUserWorkItem(ShowData, null);

                }
            }
        }
        /// <summary>
        /// Replaces any earlier sort with a single description taken from the clicked column's sort
        /// path and direction; exceptions are logged instead of propagating.
        /// </summary>
        private void DataGrid_Sorting(object a, DataGridSortingEventArgs b)
        {
            try
            {
                ListCollectionView aData = (ListCollectionView)CollectionViewSource.GetDefaultView(null);
                aData.SortDescriptions.Clear();
                aData.SortDescriptions.Add(new SortDescription() { Direction = b.Column.SortDirection.Value, PropertyName = b.Column.SortMemberPath });
            }
            catch (Exception ex)
            {
                Log.Instance_Error.Error("排序错误", ex);
            }
        }

        /// <summary>
        /// The first change installs a filter with only the trimmed name condition; every later
        /// change also sets Plat to 9, the value GetPlan gives plan nodes.
        /// </summary>
        private void TextBox_Search_TextChanged(object a, TextChangedEventArgs b)
        {
            try
            {
                string ctext = this.TextBox_SearchPlan.Text.Trim();
                if (this.GroupTree.Filter == null)
                {
                    this.GroupTree.Filter = new JwTreeViewFilter { NameCondition = ctext };
                }
                else
                {
                    this.GroupTree.Filter = new JwTreeViewFilter { Plat = 9, NameCondition = ctext };
                }

            }
            catch (Exception ex)
            {
                Log.Instance_Error.Error("筛选条件错误", ex);
            }
        }

        /// <summary>
        /// 组件加载
        /// </summary>
        /// <param name="a"></param>
        internal void ShowData(object a)
        {
            try
            {
                SetWaiting(true);

                //推广计划（组--组下计划）
                this.huichuanDownloadViewModels.Clear();
                // With no account ids, the tree gets the just-cleared empty list and the waiting
                // labels are hidden.
                if (this.accIds.Count <= 0)
                {
                    this.GroupTree.SetDataSource(this.huichuanDownloadViewModels);
                    SetWaiting(false);
                    return;
                }

                //--根据权限查询数据 accInfos
                List<KeyValueItem> accInfos = CacheDataHelper.GetAccountList(accIds[0]);
                if (showtype == 1)
                {
                    accInfos = SelectManager.SelectGroup(accIds[0], accInfos);
                }

                // ShowLoadingResult hides the spinner label but leaves the failure message
                // visible, so no SetWaiting(false) follows.
                if (accInfos == null || accInfos.Count == 0)
                {
                    ShowLoadingResult(false, "账户 加载失败");
                    return;
                }

                //--组
                Parallel.ForEach(accInfos, (x) =>
                {
                    try
                    {
                        // An unparsable key becomes group id 0.
                        long GroupId = MyConvert.ToLong(x.Key, 0L);
                        //-- 组下计划，
                        List<JwTreeViewItemData> plans = GetPlan(accIds[0], GroupId);
                        // When showtype is 1, the SelectManager result replaces the GetPlan
                        // result.
                        if (showtype == 1)
                        {
                            plans = SelectManager.SelectPlan(accIds[0], GroupId, showtype);
                        }
                        // Groups without plans get no node at all.
                        if (plans.Count > 0)
                        {
                            JwTreeViewItemData accModel = new JwTreeViewItemData()
                            {
                                Id = GroupId,
                                Plat = 8,
                                Name = x.Value,
                            };
                            accModel.SetChild(plans);
                            lock (huichuanDownloadViewModels)
                            {
                                this.huichuanDownloadViewModels.Add(accModel);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Log.Instance_Error.Error("加载数据", ex);
                    }
                });

                // Sorting after the parallel adds gives a fixed order: groups 5, 12 and 7 added in
                // any order appear as 12, 7, 5.
                var dataDesc = huichuanDownloadViewModels.OrderByDescending(t => t.Id);//降序
                this.GroupTree.SetDataSource(dataDesc.ToList());
                SetWaiting(false);
            }
            catch (Exception ex)
            {
                Log.Instance_Error.Error("加载数据", ex);
                SetWaiting(false);
            }
        }

        /// <summary>
        /// 过滤列表
        /// </summary>
        void ApplyFilter()
        {
            try
            {
                // Installs DataGridFilter_HuiChuanDownload as the predicate of the default
                // collection view; exceptions are logged.
                ListCollectionView view = (ListCollectionView)CollectionViewSource.GetDefaultView(null);
                view.Filter = new Predicate<object>(DataGridFilter_HuiChuanDownload);
            }
            catch (Exception ex)
            {
                Log.Instance_Error.Error("推广模块筛选器", ex);
            }
        }
        /// <summary>
        /// Queries a group's plans with id, name and pause columns; a null or empty reader yields
        /// an empty list, and unparsable id or pause values become 0.
        /// </summary>
        private List<JwTreeViewItemData> GetPlan(long AccId, long GroupId)
        {
            List<JwTreeViewItemData> accModels = new List<JwTreeViewItemData>();
            DataReader plus = BPlan.SelectByGroups(AccId, GroupId, PlanList.PlanId, PlanList.PlanName, Prilarix.Data.V3.HuiChuan.Plan.Pause);
            if (plus != null && plus.Count > 0)
            {
                var drPlans = plus.Read();
                //drPlans 计划数据
                foreach (var drPlan in drPlans)
                {
                    JwTreeViewItemData planModel = new JwTreeViewItemData()
                    {
                        Id = MyConvert.ToLong(drPlan[PlanList.PlanId], 0L),
                        Plat = 9,
                        Name = MyConvert.ToString(drPlan[PlanList.PlanName]),
                        Pause = MyConvert.ToInt(drPlan[Prilarix.Data.V3.HuiChuan.Plan.Pause], 0),
                    };
                    accModels.Add(planModel);
                }
            }

            return accModels;
        }


        /// <summary>
        /// At the top level, a child that has children is expanded recursively with haschild set,
        /// so its leaves count as plan ids; a childless top-level child is treated as a group and
        /// its plans are queried. Example: group 12 with plans 1 and 2 selected gives [1, 2], while
        /// a selected group 7 with no child nodes gives all plan ids of group 7 from the database.
        /// On an exception, the ids collected so far are returned.
        /// </summary>
        private List<long> GetDownloadIds(JwTreeViewSelectData selectData, bool haschild = false)
        {
            List<long> values = new List<long>();
            try
            {
                if (selectData == null || selectData.child == null || selectData.child.Count <= 0)
                {
                    return values;
                }
                foreach (var childModel in selectData.child)
                {
                    if (childModel.child != null && childModel.child.Count > 0)
                    {
                        //还有子项，查询推广计划
                        values.AddRange(GetDownloadIds(childModel, true));
                    }
                    else
                    {
                        if (haschild)
                        {
                            values.Add(childModel.id);
                        }
                        else
                        {
                            // Only the plan id column is read, always under the first account id.
                            DataReader plus = BPlan.SelectByGroups(accIds[0], childModel.id, PlanList.PlanId);
                            if (plus != null)
                            {
                                var drPlans = plus.Read();
                                foreach (var dr in drPlans)
                                {
                                    values.Add(MyConvert.ToLong(dr[PlanList.PlanId], 0L));

                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Instance_Error.Error("获取推广计划", ex);
            }
            return values;
        }

        /// <summary>
        /// Shows or hides both loading labels together through InvokeHelper.Invoke; exceptions are
        /// logged.
        /// </summary>
        void SetWaiting(bool a)
        {
            try
            {
                InvokeHelper.Invoke(() =>
                {
                    if (a)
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
                Log.Instance_Error.Error("加载失败", ex);
            }

        }
        /// <summary>
        /// The message label is always made visible; the loading flag only controls Label_Loading.
        /// </summary>
        void ShowLoadingResult(bool loading, string message)
        {
            InvokeHelper.Invoke(() =>
            {
                this.Label_Loading.Visibility = loading ? Visibility.Visible : Visibility.Collapsed;
                this.Label_Loading_Content.Visibility = Visibility.Visible;
                this.Label_Loading_Content.Content = message;
            });
        }
        #region
        /// <summary>
        /// The same Result instance is reused by every GetValue call.
        /// </summary>
        public Result<MEasyCopyValue> Result { get; private set; } = new Result<MEasyCopyValue>();
        public Result<MEasyCopyValue> GetValue()
        {
            MEasyCopyValue data = new MEasyCopyValue();
            // Convert.ToInt16 throws OverflowException for values above 32767.
            data.Num = Convert.ToInt16(this.JwTextBox_Num.Value);
            // Only the choice that shows the plan tree carries explicit plan ids. For the "group"
            // choice Ids stays null, so the copy applies to the whole unit.
            if (!"group".Equals(this.JwGroupBox_Type.GetSelectedKey()))
            {
                //1、获取选择数据
                JwTreeViewSelectData selectModel = this.GroupTree.Select();
                List<long> ids = GetDownloadIds(selectModel);
                // An empty selection fails with a message asking the user to choose plans to copy.
                if (ids == null || ids.Count == 0)
                {
                    return this.Result.Fail("请选择要复制的计划！");
                }
                data.Ids = ids;
            }
            else
            {
                data.Ids = null;
            }

            return this.Result.Success(data);
        }
        /// <summary>
        /// Lets the popup host take the value through the same validation as GetValue.
        /// </summary>
        public override IResult ResultFilter()
        {
            return GetValue();
        }

        public void SetValue(MEasyCopyValue data)
        {

        }

        #endregion

        /// <summary>
        /// Empty search text lets every row pass; otherwise a row matches on a name substring or,
        /// failing that, an ID substring, so "12" matches ID 3125.
        /// </summary>
        private bool DataGridFilter_HuiChuanDownload(object o)
        {
            DownloadViewModel guaidownloadviewmodel = o as DownloadViewModel;
            if (!string.IsNullOrEmpty(searchModel.SearchText))
            {
                if (guaidownloadviewmodel.Name.Contains(searchModel.SearchText))
                {
                    return true;
                }
                else
                {
                    return guaidownloadviewmodel.ID.ToString().Contains(searchModel.SearchText);
                }
            }
            return true;
        }

        /// <summary>
        /// Builds the text stating that only curNum plans can be copied per day and passes it to
        /// SetDesc.
        /// </summary>
        public void SetShow(int curNum)
        {
            string desc = $"每天仅能复制{curNum}个推广计划";
            SetDesc(desc);
        }
    }
}
