/*
 * Shows a copy plan as a flattened tree in a popup grid, lets the user open rows and tick nodes
 * with three-state selection, and builds and starts the upload of the ticked groups to a target
 * account. All nodes live in mAllSubTrees: InitControl puts the rows of level 1 or lower into the
 * grid, and ExpandSubTree inserts or removes the rows under a node as it opens or closes. Every
 * tick goes through CheckBox_Checked, which spreads the new state down and up the tree and
 * recomputes IsFinish from publish status. SetAccount must run before any reader method, since the
 * source account id picks the database, and GetGroupReader must run before GetGroupUploadModes,
 * which reads the reader it stores. Submitting goes through ResultFilter and GetValue, which start
 * Upload on a worker thread and report success only once IsFinish is true.
 */
using GroupEdit = global::QuaveNor.Model.GroupTtEdit;
namespace Prilarix.TouTiao.Client.Controls
{
    using Prilarix.Common;
    using Prilarix.Control;
    using Prilarix.ExControl;
    // The QuaveNor types by name: their Group/Plan/Idea types would hide the TouTiao tables of the same names.
    using ELandingType = QuaveNor.ELandingType;
    using EOptStatus = QuaveNor.EOptStatus;
    using EBudgetType = QuaveNor.Toutiao.EBudgetType;
    using ECampaignType = QuaveNor.Toutiao.ECampaignType;
    using EMarketingPurpose = QuaveNor.Toutiao.EMarketingPurpose;
    using Prilarix.TouTiao.Client;
    using Prilarix.TouTiao.Client.Controls.Interface;
    using Prilarix.TouTiao.Client.Controls.Models;
    using Prilarix.TouTiao.Helper;
    using Prilarix.Data.V3;
    using static Prilarix.Data.V3.TouTiao;
    using static QuaveNor.Extensions;
    using System;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Input;

    public partial class ModuleNewCopy : UserControlPopup, Prilarix.TouTiao.Client.Controls.Interface.IResultFilter<HashSet<NewCopyDataItem>>
    {
        /// <summary>
        /// Source account id that every reader method passes to DBKeyHelper.GetDBIndex to choose
        /// the database, so SetAccount has to be called before them or 0 is used.
        /// </summary>
        long mSourceAccountId = 0;

        /// <summary>
        /// Target account id, copied into AccountId of each GroupEdit built for upload.
        /// </summary>
        long mTargetAccountId = 0;

        List<long> mSourceGroups;

        /// <summary>
        /// Set by GetGroupReader and searched by GetGroupUploadModes for each selected group's
        /// source row, so it stays null until GetGroupReader has run.
        /// </summary>
        DataReader MongoGroupDataReader;

        /// <summary>
        /// True once every node whose Filed is not None has publish status Success; in this file it
        /// is set only by CheckBox_Checked, and while it is true Upload does nothing and GetValue
        /// reports success.
        /// </summary>
        public bool IsFinish = false;
        public bool IsFresh = false;
        public bool FirstSubmit = false;

        public Dictionary<long, bool> DicIsDownloadUrl = new Dictionary<long, bool>();

        /// <summary>
        /// 保存所有树形结构的子树
        /// </summary>
        private HashSet<NewCopyDataItem> mAllSubTrees = new HashSet<NewCopyDataItem>();

        /// <summary>
        /// 返回值
        /// </summary>
        public Client.Controls.Models.Result<HashSet<NewCopyDataItem>> Result { get; private set; } = new Models.Result<HashSet<NewCopyDataItem>>();


        public ModuleNewCopy()
        {
            InitializeComponent();
            SetButton(ButtonType.Submit, "上传");
        }


        public void InitControl()
        {
            var tSource = new ObservableCollectionHelper<NewCopyDataItem>();

            Loading(true);
            // The row list is built on a pool thread and only the ItemsSource assignment is sent
            // to the UI thread, since WPF controls may be touched only there.
            ThreadPoolHelper.Work(() =>
            {
                // Only nodes with Level 1 or lower start visible; deeper rows are added by
                // ExpandSubTree as their parents open.
                tSource.AddRange(mAllSubTrees.Where(p => p.Level <= 1).ToList());

                Dispatcher.Invoke(() =>
                {
                    DataGrid_Default.ItemsSource = tSource;
                });

                Loading(false);
            });
        }

        private void ExpandSubTree(NewCopyDataItem item)
        {
            // Needs the collection that InitControl installs; before that the ItemsSource is not
            // this type and the call does nothing.
            var list = DataGrid_Default.ItemsSource as ObservableCollectionHelper<NewCopyDataItem>;
            if (list == null)
            {
                return;
            }

            if (item.IsExpanded == true)
            {
                // On open, the node's children from the full tree go right after it, together with
                // the descendants of children already marked open, so a reopened branch keeps its
                // inner open state.
                list.InsertRange(list.IndexOf(item) + 1, GetChilds(mAllSubTrees, item.Key), NotifyCollectionChangedAction.Reset);
            }
            else
            {
                // On close, rows are looked up in the visible list, not the full tree, so exactly
                // what is on screen under the node is removed, open grandchildren included.
                list.RemoveRange(GetChilds(list, item.Key), NotifyCollectionChangedAction.Reset);
            }
        }

        /// <summary>
        /// Collects the direct children of key and, recursively, the children of each child whose
        /// IsExpanded is true; closed children are included but not their subtrees. Example: A open
        /// with B (open, child C) and D (closed, child E) gives B, C and D.
        /// </summary>
        private HashSet<NewCopyDataItem> GetChilds(IEnumerable<NewCopyDataItem> list, string key)
        {
            var res = new HashSet<NewCopyDataItem>();
            foreach (var item in list.FindAll((p) => p.ParentKey == key))
            {
                res.Add(item);

                if (item.IsExpanded)
                {
                    res.AddRange(GetChilds(list, item.Key));
                }
            }

            return res;
        }

        /// <summary>
        /// Starts the upload and returns Fail with an empty message unless IsFinish is already
        /// true; because Upload runs on a worker thread, a submit made before IsFinish is set
        /// returns Fail even though it has just started the upload.
        /// </summary>
        public Client.Controls.Models.Result<HashSet<NewCopyDataItem>> GetValue()
        {
            this.Upload();
            this.FirstSubmit = true;
            this.IsFresh = true;

            if (this.IsFinish == false)
            {
                return Result.Fail("");
            }
            return Result.Success();
        }

        /// <summary>
        /// Routes the base class's result query to GetValue, so asking for the result also starts
        /// the upload.
        /// </summary>
        public override Prilarix.TouTiao.Client.Controls.Interface.IResult ResultFilter()
        {
            return GetValue();
        }

        public void SetValue(HashSet<NewCopyDataItem> data)
        {
        }

        private void Button_EditField_Click(object sender, RoutedEventArgs e)
        {
            // Rows carry their NewCopyDataItem in the button's Tag; other senders or tags are
            // ignored.
            if ((sender as JwButton)?.Tag is NewCopyDataItem item)
            {
                item.Edit();
            }
        }

        private void BtnSwitch_Click(object sender, RoutedEventArgs e)
        {
            if ((sender as JwButtonSwitch)?.DataContext is NewCopyDataItem item)
            {
                // Writes the switch state straight into the target value that goes into the
                // upload.
                item.TargetValue.Value = (sender as JwButtonSwitch).IsChecked;
            }
        }

        private void JwNewCopyToggleButton_SelectedChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if ((sender as JwNewCopyToggleButton)?.Tag is NewCopyDataItem item)
            {
                item.SetIsSelect((sender as JwNewCopyToggleButton).IsSelected);
            }
        }

        private void JwNewCopyToggleButton_Checked(object sender, RoutedEventArgs e)
        {
            if ((sender as JwNewCopyToggleButton)?.Tag is NewCopyDataItem item)
            {
                item.SetIsExpanded((sender as JwNewCopyToggleButton).IsChecked == true);
            }
        }

        /// <summary>
        /// 是否正在进行多选操作
        /// </summary>
        private bool IS_MANAGING = false;

        private void CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            // A Checked event raised while this handler is still running returns here, so only the
            // outermost call spreads the change through the tree.
            if (IS_MANAGING)
            {
                return;
            }

            if ((sender as JwCheckBox)?.DataContext is NewCopyDataItem item)
            {
                IS_MANAGING = true;
                // An indeterminate (null) box state is taken as false.
                item.IsSelected = MyConvert.ToBool((sender as JwCheckBox).IsChecked, false);
                // Only nodes whose Filed is not None take part in propagation; nodes with None are
                // neither updated nor passed through.
                List<NewCopyDataItem> res = mAllSubTrees.FindAll((p) => p.Filed != ENewCopyField.None).ToList();

                // Level decides the direction: level 1 pushes the state down to all descendants,
                // level 2 goes both down and up, level 3 only up; any other level changes only the
                // clicked node.
                switch (item.Level)
                {
                    case 1:
                        ProcesBottomChildren(item, res);
                        break;
                    case 2:
                        ProcessTopFather(item, res);
                        break;
                    case 3:
                        ProcessParent(item, res);
                        break;
                }

                var datas = mAllSubTrees.FindAll(p => p.Filed != ENewCopyField.None);

                // With no field nodes at all the flag stays true and IsFinish becomes true.
                var flag = true;

                foreach (var itr in datas)
                {
                    if (itr.PublishStatus != ENewCopyPublishStatus.Success)
                    {
                        flag = false;
                        break;
                    }
                }

                IsFinish = flag;

                // Once everything is published the submit button is shown enabled with new text;
                // the false case leaves the button as it was here.
                if (IsFinish)
                {
                    SetButton(ButtonType.Submit, visibility: Visibility.Visible, text: "确定", IsEnabled: true);
                }

                EnableSubmit();

                IS_MANAGING = false;
            }
        }

        /// <summary>
        /// 由某一子节点往下修改所有子节点的状态
        /// </summary>
        /// <param name="dataItem"></param>
        /// <param name="dataItems"></param>
        private void ProcesBottomChildren(NewCopyDataItem dataItem, List<NewCopyDataItem> dataItems)
        {
            // Only dataItems are searched, so children whose Filed is None are skipped together
            // with their subtrees.
            var children = dataItems.FindAll(p => p.ParentKey == dataItem.Key);
            if (children != null)
            {
                foreach (var item in children)
                {
                    if (item.ParentKey == dataItem.Key)
                    {
                        item.IsSelected = dataItem.IsSelected;
                    }

                    // Recurses so the state reaches every level below, not just direct children.
                    ProcesBottomChildren(item, dataItems);
                }
            }
        }

        /// <summary>
        /// 由某一节点往下修改子节点、往上修改父节点的状态
        /// </summary>
        /// <param name="dataItem"></param>
        /// <param name="dataItems"></param>
        private void ProcessTopFather(NewCopyDataItem dataItem, List<NewCopyDataItem> dataItems)
        {
            ProcesBottomChildren(dataItem, dataItems);
            ProcessParent(dataItem, dataItems);
        }

        /// <summary>
        /// 向上搜索父类型
        /// </summary>
        /// <param name="dataItem"></param>
        /// <param name="dataItems"></param>
        private void ProcessParent(NewCopyDataItem dataItem, List<NewCopyDataItem> dataItems)
        {
            // The walk stops at the first ancestor not in dataItems, so a parent whose Filed is
            // None ends the upward propagation.
            var parent = dataItems.Find(p => p.Key == dataItem.ParentKey);
            if (parent == null)
            {
                return;
            }

            var children = dataItems.FindAll(p => p.ParentKey == parent.Key);
            var filterdel = children.FindAll(p => p.IsSelected == true).Count;

            // A parent becomes true when all its children are selected, null when only some are,
            // and false when none are. For example, 2 of 3 selected gives null. A null child
            // makes the parent null, so a partial grandchild makes its grandparent partial too.
            if (filterdel == children.Count)
            {
                parent.IsSelected = true;
            }
            else if (filterdel > 0 || children.Exists(p => p.IsSelected == null))
            {
                parent.IsSelected = null;
            }
            else
            {
                parent.IsSelected = false;
            }

            // Recurses so the recomputed state reaches each ancestor in turn up to the root.
            ProcessParent(parent, dataItems);
        }

        /// <summary>
        /// 设置客户的账户ID与名字
        /// </summary>
        /// <param name="aSourceAccountId"></param>
        /// <param name="aSourceAccountName"></param>
        /// <param name="aTargetAccountId"></param>
        /// <param name="aTargetAccountName"></param>
        public void SetAccount(long aSourceAccountId, string aSourceAccountName, long aTargetAccountId, string aTargetAccountName)
        {
            this.mSourceAccountId = aSourceAccountId;
            this.mTargetAccountId = aTargetAccountId;
            // Source header shows both id and name, the target header only the name.
            this.DataGridColumn_Source.Header = $"{aSourceAccountId} -【{aSourceAccountName}】-";
            this.DataGridColumn_Target.Header = $"{aTargetAccountName}";
        }

        public void SetGroups(List<long> aSourceGroups)
        {
            this.mSourceGroups = aSourceGroups;
        }

        /// <summary>
        /// 获取关联组的Reader
        /// </summary>
        /// <param name="aSourceGroups"></param>
        /// <returns></returns>
        public DataReader GetGroupReader(List<long> aSourceGroups)
        {
            // Group rows joined with GroupList on GroupId and filtered to the given ids, read from
            // the source account's database.
            var command = Group.Select();
            command.InnerJoin(GroupList, new ColumnPair(Group.GroupId, GroupList.GroupId));

            command.WhereBuilder = Group.GroupId == aSourceGroups.ToArray();
            var res = command.ExecuteDataReader(DBKeyHelper.GetDBIndex(mSourceAccountId));
            // Kept so GetGroupUploadModes can look up each group's settings without another query.
            MongoGroupDataReader = res;
            return res;
        }

        /// <summary>
        /// 获取关联计划的Reader
        /// </summary>
        /// <param name="aSourceGroup"></param>
        /// <returns></returns>
        public DataReader GetPlanReaderByGroup(long aSourceGroup)
        {
            var command = PlanList.Select();
            command.InnerJoin(Prilarix.Data.V3.TouTiao.Plan, new ColumnPair(PlanList.PlanId, Prilarix.Data.V3.TouTiao.Plan.PlanId));
            // Links Plan to MaterialTargeting by TargetMd5; as an inner join it drops plans with
            // no matching targeting row.
            command.InnerJoin(Prilarix.Data.V3.TouTiao.Plan, MaterialTargeting, new ColumnPair(Prilarix.Data.V3.TouTiao.Plan.TargetMd5, MaterialTargeting.TargetMd5));

            command.WhereBuilder = PlanList.GroupId == aSourceGroup;
            return command.ExecuteDataReader(DBKeyHelper.GetDBIndex(mSourceAccountId));
        }

        /// <summary>
        /// 获取关联创意的Reader
        /// </summary>
        /// <param name="aSourcePlan"></param>
        /// <returns></returns>
        public DataReader GetPlanIdeaReaderByPlan(long aSourcePlan)
        {
            var command = PlanList.Select();
            // One row per plan and idea pair for the single plan given.
            command.InnerJoin(PlanIdea, new ColumnPair(PlanList.PlanId, PlanIdea.PlanId));

            command.WhereBuilder = PlanList.PlanId == aSourcePlan;
            return command.ExecuteDataReader(DBKeyHelper.GetDBIndex(mSourceAccountId));
        }

        /// <summary>
        /// 获取创意里的素材
        /// </summary>
        /// <param name="aSourcePlan"></param>
        /// <returns></returns>
        public DataReader GetIdeaReader(long aSourcePlan)
        {
            // Same filter as GetPlanIdeaReaderByPlan but on PlanIdea alone, without the PlanList
            // join.
            var command = PlanIdea.Select();
            command.WhereBuilder = PlanIdea.PlanId == aSourcePlan;
            return command.ExecuteDataReader(DBKeyHelper.GetDBIndex(mSourceAccountId));
        }

        /// <summary>
        /// 获取创意里的素材项
        /// </summary>
        /// <param name="aSourcePlan"></param>
        /// <returns></returns>
        public DataReader GetIdeaItem(long aSourcePlan)
        {
            var command = PlanIdea.Select();
            // PlanIdea joins IdeaList on PlanId, then IdeaList joins Idea on IdeaId, so each row
            // carries one idea of the plan.
            command.InnerJoin(PlanIdea, IdeaList, new ColumnPair(PlanIdea.PlanId, IdeaList.PlanId));
            command.InnerJoin(IdeaList, Prilarix.Data.V3.TouTiao.Idea, new ColumnPair(IdeaList.IdeaId, Prilarix.Data.V3.TouTiao.Idea.IdeaId));
            command.WhereBuilder = PlanIdea.PlanId == aSourcePlan;
            return command.ExecuteDataReader(DBKeyHelper.GetDBIndex(mSourceAccountId));
        }

        /// <summary>
        /// 获取创意里的程序化创意标题项
        /// </summary>
        /// <param name="aSourcePlan"></param>
        /// <returns></returns>
        public DataReader GetProIdeaItem(long aSourcePlan)
        {
            var command = PlanIdea.Select();
            // Joins the title list on PlanId, giving one row per title of the plan.
            command.InnerJoin(PlanIdea, PlanIdeaTitleList, new ColumnPair(PlanIdea.PlanId, PlanIdeaTitleList.PlanId));
            command.WhereBuilder = PlanIdea.PlanId == aSourcePlan;
            return command.ExecuteDataReader(DBKeyHelper.GetDBIndex(mSourceAccountId));
        }


        /// <summary>
        /// 上传函数
        /// </summary>
        public void Upload()
        {
            // After everything is published a repeated submit does not upload again.
            if (this.IsFinish)
            {
                return;
            }

            // The grid is disabled so the selection cannot be changed from it while the upload
            // models are built and sent.
            this.DataGrid_Default.IsEnabled = false;
            ButtonLoading(true);
            Loading(true);

            SetLoadingContent(100, 1);

            ThreadPoolHelper.Work(() =>
            {
                // The group models are read from mAllSubTrees on the pool thread, after the UI has
                // been locked above.
                UploadGroups(GetGroupUploadModes());
            });
        }

        /// <summary>
        /// 获取组复制mode
        /// </summary>
        /// <returns></returns>
        public List<GroupEdit> GetGroupUploadModes()
        {
            // Picks nodes whose DataType contains "Group" except "Plan_Group", not yet published
            // and fully selected; a partly selected node (IsSelected null) is left out.
            var groupItems = mAllSubTrees.FindAll(p => p.DataType.Contains("Group") && p.DataType != "Plan_Group" && p.PublishStatus == ENewCopyPublishStatus.NotPublish && p.IsSelected == true).ToList();

            var groupIds = new List<long>();

            foreach (var item in groupItems)
            {
                // From here on the group id is the node's TargetValue.MaterialId.
                groupIds.Add(item.TargetValue.MaterialId);
            }


            var groupUploadModes = new List<GroupEdit>();

            foreach (var groupId in groupIds)
            {
                var groupName = "";
                // The name comes from nodes whose ParentKey is the id's decimal text, e.g. 123
                // gives "123"; the last one with Filed Group wins, and without one the name stays
                // empty.
                foreach (var item in mAllSubTrees.FindAll(p => p.ParentKey == groupId.ToString()).ToList())
                {
                    if (item.Filed == ENewCopyField.Group)
                    {
                        groupName = item.TargetValue.Value.ToString();
                    }

                }
                // Reads the stored group reader for each group and takes the row whose GroupId
                // matches, so GetGroupReader must have loaded this group.
                var groupDateItem = MongoGroupDataReader.Read().Find((p) => (long)p[Group.GroupId] == groupId);
                var groupUploadMode = new GroupEdit()
                {
                    AccountId = mTargetAccountId,
                    GroupId = groupId,
                    GroupName = groupName,
                    MarketingPurpose = (EMarketingPurpose)MyConvert.ToInt((string)groupDateItem[Group.MarketingPurpose], 0),
                    LandingType = (ELandingType)MyConvert.ToInt((string)groupDateItem[Group.LandingType], 0),
                    Pause = MyConvert.ToInt((string)groupDateItem[Group.Pause], 0) == 0 ? EOptStatus.enable : EOptStatus.enable,
                    Budget = (double?)groupDateItem[Group.Budget],
                    BudgetMode = (EBudgetType)MyConvert.ToInt((string)groupDateItem[Group.BudgetMode], 0),
                    CampaignType = (ECampaignType)MyConvert.ToInt((string)groupDateItem[Group.CampaignType], 0)
                };

                groupUploadModes.Add(groupUploadMode);
            }

            return groupUploadModes;
        }
    }
}
