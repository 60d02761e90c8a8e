/*
 * Builds a popup that lays out a copy job from a source account to a target account as a tree of
 * rows (group, plan, idea and their fields), shown flat in a DataGrid where each row's ParentKey
 * points at its parent's Key and Level gives its depth. The constructor seeds a fixed sample tree.
 * InitControl then loads the plans of the chosen groups on a worker thread, appends a plan row and
 * an idea header row per plan, and hands the rows to the grid on the UI thread. Expanding or
 * collapsing a row inserts or removes its visible descendants, and ticking a checkbox pushes the
 * choice down to children and rolls a tri-state summary up to parents. SetAccount and SetGroups
 * must run before InitControl, since the plan query reads SourceAccountId and SourceGroups.
 */
using Prilarix.LanmeNia;
using System.Windows;
using System.Windows.Controls;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls.Primitives;
using QuaveNor;
using EPlatform = Prilarix.Common.EPlatform;

namespace Prilarix.HuiChuan.Client.Controls
{
    using HuiChuan = Prilarix.Data.V3.HuiChuan;

    public partial class ModuleNewCopy : UserControlPopup, IResultFilter<HashSet<NewCopyDataItem>>
    {
        /// <summary>
        /// Read by GetValue: while false, submitting returns a failed result.
        /// </summary>
        public bool IsFinish = false;
        /// <summary>
        /// Set to true on every GetValue call whatever its outcome, as is FirstSubmit below.
        /// </summary>
        public bool IsFresh = false;
        public bool FirstSubmit = false;
        /// <summary>
        /// Every row of the tree: the sample rows from the constructor plus the plan and idea
        /// header rows added by InitControl. The grid is filled from it.
        /// </summary>
        HashSet<NewCopyDataItem> AllDataItem;
        /// <summary>
        /// Rows searched when expanding a row, jumping to an error row and spreading checkbox
        /// selection.
        /// </summary>
        HashSet<NewCopyDataItem> ResultDataItem = new HashSet<NewCopyDataItem>();
        #region data
        #region AccountId and GroupId and ids
        /// <summary>
        /// Chooses the database through DBKeyHelper.GetDBIndex for every reader query; set by
        /// SetAccount.
        /// </summary>
        long SourceAccountId = 0;
        long TargetAccountId = 0;
        /// <summary>
        /// Group ids whose plans InitControl loads; set by SetGroups and null until then.
        /// </summary>
        List<long> SourceGroups;
        #endregion
        /// <summary>
        /// Readers are held in fields so the UI-thread callback in InitControl can dispose them
        /// after the grid is filled.
        /// </summary>
        DataReader DataReaderGroup;
        DataReader DataReaderPlan;
        #region pre load
        Dictionary<long, IdeaTagItem> Pre_Tag = new Dictionary<long, IdeaTagItem>();
        Dictionary<long, IdeaLogoModel> Pre_Logo = new Dictionary<long, IdeaLogoModel>();
        Dictionary<long, string> Pre_Title = new Dictionary<long, string>();
        #endregion
        #endregion
        /// <summary>
        /// Rows are linked by giving each child the Key of a row created before it, so group must
        /// exist before plan and plan before idea. They are added to AllDataItem in
        /// parent-then-children order.
        /// </summary>
        public ModuleNewCopy()
        {
            InitializeComponent();
            // Labels the popup's submit button with a localized text.
            SetButton(ButtonType.Submit, /*提交*/HuiChuan_Client_Controls_ModuleNewCopy.Key_100014);
            // Top-level row. It is the only row here with SelectedEnable set, and its edit
            // callback opens the rename dialog.
            var group = new NewCopyDataItem()
            {
                Filed = ENewCopyField.Group,
                Level = 1,
                ShowSelect = true,
                SelectedEnable = true,
                EditType = ENewCopyEditType.Default,
                MatchStatus = ENewCopyMatchStatus.Success,
                PublishStatus = ENewCopyPublishStatus.Unknown,
                SourceValue = new NewCopyTextValue()
                {
                    Value = HuiChuan_Client_Controls_ModuleNewCopy.Key_100026
                    ,
                    MaterialId = (int)ENewCopyMaterialId.Group
                },
                TargetValue = new NewCopyTextValue()
                {
                    Value = HuiChuan_Client_Controls_ModuleNewCopy.Key_100026
                    ,
                    MaterialId = (int)ENewCopyMaterialId.Group
                },
                ExpandedChangedCallback = JwNewCopyToggleButton_Checked1,
                IsExpanded = true,
                EditCallback = (item) =>
                {
                    // The current target name prefills the rename dialog. Only a true dialog
                    // result replaces it, so cancelling or closing keeps the old name and still
                    // returns the same TargetValue.
                    string groupName = item.TargetValue.Value.ToString();
                    ModuleName ModuleName = new ModuleName();
                    ModuleName.SetValue(groupName);
                    if (ShellWindow.PopupShowDialog(HuiChuan_Client_Controls_ModuleNewCopy.Key_100028, ModuleName, Window.GetWindow(this)) == true)
                    {
                        item.TargetValue.Value = ModuleName.GetValue().Data;
                        return item.TargetValue;
                    }
                    return item.TargetValue;
                }
            };
            var plan = new NewCopyDataItem()
            {
                ParentKey = group.Key,
                Filed = ENewCopyField.Plan,
                Level = 2,
                ShowSelect = true,
                EditType = ENewCopyEditType.Default,
                MatchStatus = ENewCopyMatchStatus.Success,
                PublishStatus = ENewCopyPublishStatus.Unknown,
                SourceValue = new NewCopyTextValue() { Value = HuiChuan_Client_Controls_ModuleNewCopy.Key_100030, MaterialId = (int)ENewCopyMaterialId.Plan },
                TargetValue = new NewCopyTextValue() { Value = HuiChuan_Client_Controls_ModuleNewCopy.Key_100030, MaterialId = (int)ENewCopyMaterialId.Plan },
                ExpandedChangedCallback = JwNewCopyToggleButton_Checked1,
                IsExpanded = true,
            };
            // Idea header row under plan, marked as a failed match and given an empty target
            // value.
            var idea = new NewCopyDataItem()
            {
                ParentKey = plan.Key,
                Filed = ENewCopyField.Idea,
                Level = 3,
                ShowSelect = true,
                EditType = ENewCopyEditType.Default,
                MatchStatus = ENewCopyMatchStatus.Fail,
                PublishStatus = ENewCopyPublishStatus.Unknown,
                SourceValue = new NewCopyBoolValue() { Value = HuiChuan_Client_Controls_ModuleNewCopy.Key_100040, MaterialId = (int)ENewCopyMaterialId.Idea },
                TargetValue = new NewCopyBoolValue() { Value = "", MaterialId = (int)ENewCopyMaterialId.Idea },
                ExpandedChangedCallback = JwNewCopyToggleButton_Checked1,
                IsExpanded = true
            };
            // Group's Convert and Desc rows sit at Level 2 beside plan. Plan's Convert and idea
            // sit at Level 3, and the horizontal cover is at Level 4 under idea.
            AllDataItem = new HashSet<NewCopyDataItem>() {
                group,
                new NewCopyDataItem()
                {
                    ParentKey = group.Key,
                    Filed = ENewCopyField.Convert,
                    Level = 2,
                    ShowSelect=false,
                    EditType = ENewCopyEditType.Default,
                    MatchStatus = ENewCopyMatchStatus.Success,
                    PublishStatus = ENewCopyPublishStatus.Unknown,
                    SourceValue = new NewCopyTextValue() {
                        Value = default_No_1,
                        Plat = EPlatform.Default,
                        AccountId = 123123,
                        MaterialId = (int)ENewCopyMaterialId.Convert
                    },
                    TargetValue = new NewCopyTextValue() { Value = default_No_1, MaterialId = (int)ENewCopyMaterialId.Convert },
                    ExpandedChangedCallback = JwNewCopyToggleButton_Checked1,
                },
                new NewCopyDataItem()
                {
                    ParentKey = group.Key,
                    Filed = ENewCopyField.Desc,
                    Level = 2,
                    ShowSelect=false,
                    EditType = ENewCopyEditType.Switch,
                    MatchStatus = ENewCopyMatchStatus.Fail,
                    PublishStatus = ENewCopyPublishStatus.Unknown,
                    SourceValue = new NewCopyBoolValue(){ Value = true, MaterialId = (int)ENewCopyMaterialId.Desc },
                    TargetValue = new NewCopyBoolValue(){ Value = false, MaterialId = (int)ENewCopyMaterialId.Desc },
                    ExpandedChangedCallback = JwNewCopyToggleButton_Checked1
                },
                plan,
                new NewCopyDataItem()
                {
                    ParentKey = plan.Key,
                    Filed = ENewCopyField.Convert,
                    Level = 3,
                    ShowSelect=false,
                    EditType = ENewCopyEditType.Default,
                    MatchStatus = ENewCopyMatchStatus.Success,
                    PublishStatus = ENewCopyPublishStatus.Unknown,
                    SourceValue = new NewCopyBoolValue(){ Value = HuiChuan_Client_Controls_ModuleNewCopy.Key_100042, MaterialId = (int)ENewCopyMaterialId.Convert },
                    TargetValue = new NewCopyBoolValue(){ Value = HuiChuan_Client_Controls_ModuleNewCopy.Key_100042, MaterialId = (int)ENewCopyMaterialId.Convert },
                    ExpandedChangedCallback = JwNewCopyToggleButton_Checked1
                },
                idea,
                new NewCopyDataItem()
                {
                    ParentKey = idea.Key,
                    Filed = ENewCopyField.HorizontalCover,
                    Level = 4,
                    ShowSelect=false,
                    EditType = ENewCopyEditType.BigPic,
                    MatchStatus = ENewCopyMatchStatus.Success,
                    PublishStatus = ENewCopyPublishStatus.Unknown,
                    SourceValue = new NewCopyTextValue(){ Value =new VideoSelectorItem()
                    {
                        ThumbnailImagePath= default_1_3_1_path_2
                    }, MaterialId = (int)ENewCopyMaterialId.HorizontalCover },
                    TargetValue = new NewCopyTextValue(){ Value =new ImageSelectorItem()
                    {
                        ImageUrl = default_1_3_1_path_3
                    }, MaterialId = (int)ENewCopyMaterialId.HorizontalCover},
                    ExpandedChangedCallback = JwNewCopyToggleButton_Checked1
                }
            };
            new Prilarix.Common.ObservableCollectionHelper<NewCopyDataItem>().AddRange(AllDataItem, System.Collections.Specialized.NotifyCollectionChangedAction.Reset);
        }
        /// <summary>
        /// Wires the error-jump buttons and cancel handlers, then queries plans off the UI thread.
        /// Controls are only touched inside Dispatcher.Invoke because WPF elements belong to the UI
        /// thread.
        /// </summary>
        public void InitControl()
        {
            JwButtonImage_MatchStatus_Error.Click += JwButtonImage_MatchStatus_Error_Click;
            JwButtonImage_PublishStatus_Error.Click += JwButtonImage_PublishStatus_Error_Click;
            // Cancelling is always allowed and returns a successful result with null data; the
            // close-cancel handler does nothing extra.
            ClickCancel += (a, c) => { return Result.Success(null); };
            CloseCancel += () =>
            {
                return;
            };
            var dataGridSource = new ObservableCollectionHelper<NewCopyDataItem>();
            // The loading indicator stays on until the UI-thread callback below turns it off.
            Loading(true);
            ThreadPoolHelper.Work(() =>
            {
                #region step0 初始化列表
                // Fills DataReaderPlan with the plans of SourceGroups. If SetGroups has not been
                // called, SourceGroups is null and ToArray throws.
                GetPlanReaderByGroups();
                foreach (var planRow in DataReaderPlan.Read())
                {
                    // Plan rows loaded from the database get no ParentKey, unlike the sample plan
                    // under the group row.
                    var plan = new NewCopyDataItem()
                    {
                        Filed = ENewCopyField.Plan,
                        Level = 2,
                        ShowSelect = true,
                        MatchStatus = ENewCopyMatchStatus.Success,
                        PublishStatus = ENewCopyPublishStatus.Unknown,
                        SourceValue = new NewCopyTextValue()
                        {
                            Value = planRow.GetString(HuiChuan.PlanList.PlanName),
                            MaterialId = (int)ENewCopyMaterialId.Plan
                        },
                        TargetValue = new NewCopyTextValue()
                        {
                            Value = planRow.GetString(HuiChuan.PlanList.PlanName),
                            MaterialId = (int)ENewCopyMaterialId.Plan
                        },
                        ExpandedChangedCallback = JwNewCopyToggleButton_Checked1,
                    };
                    AllDataItem.Add(plan);
                    // Key becomes the plan id as text. It is assigned before ideaTitle is built so
                    // the idea header's ParentKey points at this plan.
                    plan.Key = planRow.GetInt64(HuiChuan.PlanList.PlanId).ToString();
                    #region Idea表头1
                    var ideaTitle = new NewCopyDataItem()
                    {
                        ParentKey = plan.Key,
                        Filed = ENewCopyField.Idea,
                        Level = 3,
                        ShowSelect = true,
                        EditType = ENewCopyEditType.Default,
                        MatchStatus = ENewCopyMatchStatus.Fail,
                        PublishStatus = ENewCopyPublishStatus.Unknown,
                        SourceValue = new NewCopyBoolValue() { Value = HuiChuan_Client_Controls_ModuleNewCopy.Key_100040, MaterialId = (int)ENewCopyMaterialId.Idea },
                        TargetValue = new NewCopyBoolValue() { Value = "", MaterialId = (int)ENewCopyMaterialId.Idea },
                        ExpandedChangedCallback = JwNewCopyToggleButton_Checked1,
                        IsExpanded = true
                    };
                    AllDataItem.Add(ideaTitle);
                    #endregion
                }
                // The reader is closed as soon as all rows are read, before the grid is updated.
                DataReaderPlan.Dispose();
                #endregion
                // The whole list goes in as one Reset notification and is filled on the worker
                // thread before the collection is bound to the grid.
                dataGridSource.AddRange(AllDataItem, System.Collections.Specialized.NotifyCollectionChangedAction.Reset);
                Dispatcher.Invoke(() =>
                {
                    // Binding the grid also enables expand and collapse, because
                    // JwNewCopyToggleButton_Checked1 returns early until ItemsSource is this
                    // collection type.
                    DataGrid_Default.ItemsSource = dataGridSource;
                    Loading(false);
                    DataReaderGroup?.Dispose();
                    DataReaderPlan?.Dispose();
                });
            }, T2("9VE6v1VM"));
        }
        #region method
        public Result<HashSet<NewCopyDataItem>> Result { get; private set; } = new Result<HashSet<NewCopyDataItem>>();
        /// <summary>
        /// Upload runs first on every call, then both flags are set. The result is a failure with
        /// an empty message unless IsFinish is already true.
        /// </summary>
        public Result<HashSet<NewCopyDataItem>> GetValue()
        {
            Upload();
            FirstSubmit = true;
            IsFresh = true;
            if (!IsFinish)
            {
                return Result.Fail("");
            }
            return Result.Success();
        }
        public override IResult ResultFilter()
        {
            return GetValue();
        }

        public void SetValue(HashSet<NewCopyDataItem> data)
        {

        }

        /// <summary>
        /// 展开折叠
        /// </summary>
        void JwNewCopyToggleButton_Checked1(NewCopyDataItem item)
        {
            // On expand, the descendants to show come from ResultDataItem and are inserted
            // directly after the row. On collapse, they are gathered from the grid's own rows, so
            // only rows now shown are removed. Example: collapsing the sample group removes
            // Convert, Desc and plan. Because plan is expanded, it also removes plan's Convert and
            // idea, and idea's cover because idea is expanded too.
            var dataGridSource = DataGrid_Default.ItemsSource as ObservableCollectionHelper<NewCopyDataItem>;
            // Null before InitControl binds the grid, so toggles made earlier change nothing in
            // the view.
            if (dataGridSource == null) return;
            if (item.IsExpanded)
            {
                dataGridSource.InsertRange(dataGridSource.IndexOf(item) + 1, PostBackAdd(ResultDataItem, item.Key), System.Collections.Specialized.NotifyCollectionChangedAction.Reset);
                return;
            }
            dataGridSource.RemoveRange(PostBackAdd(dataGridSource, item.Key), System.Collections.Specialized.NotifyCollectionChangedAction.Reset);

        }
        #region event
        void JwButtonImage_PublishStatus_Error_Click(object sender, RoutedEventArgs e)
        {
            // Finds the row with a fixed key, then walks down one child per level, each time
            // taking the first row whose ParentKey is the current row's Key. It expands every row
            // on that path so the chain below is shown before scrolling to the failed row.
            var fail = ResultDataItem.Find(current => current.Key == /*1_4_1_1*/HuiChuan_Client_Controls_ModuleNewCopy.Key_100016);
            var item = ResultDataItem.Find(current => current.ParentKey == fail.Key);
            while (item != null)
            {
                if (!item.IsExpanded)
                {
                    item.IsExpanded = true;
                }
                item = ResultDataItem.Find(current => current.ParentKey == item.Key);
            }
            DataGrid_Default.ScrollIntoView(fail);
        }
        void JwButtonImage_MatchStatus_Error_Click(object sender, RoutedEventArgs e)
        {
            // Same walk as the publish-status handler, starting from a different fixed key for the
            // match-status error.
            var fail = ResultDataItem.Find(current => current.Key == /*1_2_1*/HuiChuan_Client_Controls_ModuleNewCopy.Key_100015);
            var item = ResultDataItem.Find(current => current.ParentKey == fail.Key);
            while (item != null)
            {
                if (!item.IsExpanded)
                {
                    item.IsExpanded = true;
                }
                item = ResultDataItem.Find(current => current.ParentKey == item.Key);
            }
            DataGrid_Default.ScrollIntoView(fail);
        }

        /// <summary>
        /// Buttons carry their row in Tag; any other sender is ignored.
        /// </summary>
        void JwButton_Edit_Click(object sender, RoutedEventArgs e)
        {
            var button = sender as JwButton;
            if (button?.Tag is NewCopyDataItem source)
            {
                source.Edit();
            }
        }

        void JwNewCopyToggleButton_Checked(object sender, RoutedEventArgs e)
        {
            var item = sender as JwNewCopyToggleButton;
            if (item?.Tag is NewCopyDataItem source)
            {
                // Unchecked and indeterminate states both count as collapsed.
                source.SetIsExpanded(item.IsChecked == true);
            }
        }

        void JwNewCopyToggleButton_SelectedChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            var item = sender as JwNewCopyToggleButton;
            if (item?.Tag is NewCopyDataItem source)
            {
                source.SetIsSelect(item.IsSelected);
            }
        }

        /// <summary>
        /// Switch rows keep the switch state as their target value, stored as the nullable
        /// IsChecked.
        /// </summary>
        void JwButtonSwitch_Checked(object sender, RoutedEventArgs e)
        {
            var item = sender as JwButtonSwitch;
            if (item?.DataContext is NewCopyDataItem source)
            {
                source.TargetValue.Value = item.IsChecked;
            }
        }
        /// <summary>
        /// Set while a checkbox change is being spread to other rows, so checkbox events fired
        /// during that spread are ignored instead of starting a new spread.
        /// </summary>
        bool onChanging = false;
        void JwCheckBox_Checked(object sender, RoutedEventArgs e)
        {
            if (onChanging) return;
            var item = sender as JwCheckBox;
            if (item?.DataContext is NewCopyDataItem source)
            {
                onChanging = true;
                source.IsSelected = item.IsChecked.ToBool(false);
                // Level 1 rows are left out of the candidate list, so roll-up stops below the
                // group level and push-down reaches only rows under the group. Rows at Level 4 and
                // deeper match no case and change only themselves.
                var list = ResultDataItem.FindAll(current => current.Level > 1).ToList();
                // Groups push the choice down, plans push down and roll up, and ideas only roll
                // up.
                switch (source.Level)
                {
                    case 1:
                        SetGroup(source, list);
                        break;
                    case 2:
                        SetPlan(source, list);
                        break;
                    case 3:
                        SetIdea(source, list);
                        break;
                }
                EnableSubmit();
                onChanging = false;
            }
        }
        /// <summary>
        /// Copies source's IsSelected to each direct child found by ParentKey and recurses, so the
        /// same value reaches every descendant. Example: selecting the sample group sets Convert,
        /// Desc and plan, then plan's Convert and idea, then idea's cover.
        /// </summary>
        void SetGroup(NewCopyDataItem source, List<NewCopyDataItem> list)
        {
            var list2 = list.FindAll(item => item.ParentKey == source.Key);
            if (list2 != null)
            {
                foreach (var item in list2)
                {
                    if (item.ParentKey == source.Key)
                    {
                        item.IsSelected = source.IsSelected;
                    }
                    SetGroup(item, list);
                }
            }
        }
        /// <summary>
        /// Plans spread the value to their descendants first, then update their ancestors from the
        /// new state.
        /// </summary>
        void SetPlan(NewCopyDataItem source, List<NewCopyDataItem> list)
        {
            SetGroup(source, list);
            SetIdea(source, list);
        }
        /// <summary>
        /// Rolls selection upward. A parent becomes true when all its enabled children are
        /// selected, null (indeterminate) when only some are or any child is itself indeterminate,
        /// and false otherwise; then the same runs one level higher. With 3 enabled children and 2
        /// selected, the parent becomes null.
        /// </summary>
        void SetIdea(NewCopyDataItem source, List<NewCopyDataItem> list)
        {
            // The parent is found by key containment, not by ParentKey: it is the first
            // lower-level row with SelectedEnable whose Key occurs inside source's Key. Recursion
            // stops when no such row exists.
            var parent = list.Find(item => item.Level < source.Level && source.Key.Contains(item.Key) && item.SelectedEnable == true);
            if (parent != null)
            {
                var allChildren = list.FindAll(item => item.ParentKey == parent.Key && item.SelectedEnable == true);
                var selectedCount = allChildren.FindAll(item => item.IsSelected == true).Count;
                // With no enabled children both counts are 0, so the parent becomes true.
                if (selectedCount == allChildren.Count)
                {
                    parent.IsSelected = true;
                }
                else if (selectedCount > 0 || allChildren.Exists(item => item.IsSelected == null))
                {
                    parent.IsSelected = null;
                }
                else
                {
                    parent.IsSelected = false;
                }
                // Climbs one level per call, with the parent as the new source.
                SetIdea(parent, list);
            }
        }
        #endregion
        #region tools

        #region Reader

        /// <summary>
        /// 设置账户
        /// </summary>
        /// <param name="aSourceAccountId"></param>
        /// <param name="aSourceAccountName"></param>
        /// <param name="aTargetAccountId"></param>
        /// <param name="aTargetAccountName"></param>
        public void SetAccount(long aSourceAccountId, string aSourceAccountName, long aTargetAccountId, string aTargetAccountName)
        {
            // SourceAccountId picks the database for every query below. Example header: id 1001
            // and name A give "1001  A" followed by a localized suffix.
            SourceAccountId = aSourceAccountId;
            TargetAccountId = aTargetAccountId;
            JwNexCopyCheckBox_group.Header = aSourceAccountId.ToString() + "  " + aSourceAccountName + HuiChuan_Client_Controls_ModuleNewCopy.Key_1296;
            JwNexCopyCheckBox_planAndIdea.Header = aTargetAccountName;
        }
        public void SetGroups(List<long> aSourceGroups)
        {
            // The list reference is stored as given and read later, when InitControl runs its plan
            // query.
            SourceGroups = aSourceGroups;
        }
        /// <summary>
        /// 根据SourceGroups获取复制列表
        /// </summary>
        /// <param name="aSourceGroups"></param>
        /// <returns></returns>
        public DataReader GetGroupReader(List<long> aSourceGroups)
        {
            // Selects group rows filtered on GroupId against the given ids, from the source
            // account's database. The reader is also kept in DataReaderGroup so that InitControl's
            // UI callback disposes it.
            var command = HuiChuan.GroupEditor.Select();
            command.WhereBuilder = HuiChuan.GroupEditor.GroupId == aSourceGroups.ToArray();
            DataReaderGroup = command.ExecuteDataReader(DBKeyHelper.GetDBIndex(SourceAccountId));
            return DataReaderGroup;
        }
        /// <summary>
        /// 根据groupId获取计划列表
        /// </summary>
        /// <param name="aSourceGroup"></param>
        /// <returns></returns>
        public DataReader GetPlanReaderByGroup(long aSourceGroup)
        {
            // Inner joins keep only plans that have rows in PlanEditor, PlanEditorObjective,
            // PlanEditorBidType and GroupEditor, so a plan missing any of them is left out. The
            // caller owns the returned reader and must dispose it.
            var command = HuiChuan.PlanList.Select();
            command.InnerJoin(HuiChuan.PlanEditor
                , new ColumnPair(HuiChuan.PlanList.PlanId, HuiChuan.PlanEditor.PlanId));
            command.InnerJoin(HuiChuan.PlanEditorObjective
                , new ColumnPair(HuiChuan.PlanEditor.PlanId, HuiChuan.PlanEditorObjective.PlanId));
            command.InnerJoin(HuiChuan.PlanEditorBidType
                , new ColumnPair(HuiChuan.PlanEditor.PlanId, HuiChuan.PlanEditorBidType.PlanId));
            command.InnerJoin(HuiChuan.GroupEditor
                , new ColumnPair(HuiChuan.PlanList.GroupId, HuiChuan.GroupEditor.GroupId));
            command.WhereBuilder = HuiChuan.PlanList.GroupId == aSourceGroup;
            return command.ExecuteDataReader(DBKeyHelper.GetDBIndex(SourceAccountId));
        }
        public void GetPlanReaderByGroups()
        {
            // Uses the same joins as GetPlanReaderByGroup except GroupEditor, filtered on all of
            // SourceGroups. The reader goes into DataReaderPlan instead of being returned, which
            // is where InitControl reads it.
            var command = HuiChuan.PlanList.Select();
            command.InnerJoin(HuiChuan.PlanEditor
                , new ColumnPair(HuiChuan.PlanList.PlanId, HuiChuan.PlanEditor.PlanId));
            command.InnerJoin(HuiChuan.PlanEditorObjective
                , new ColumnPair(HuiChuan.PlanEditor.PlanId, HuiChuan.PlanEditorObjective.PlanId));
            command.InnerJoin(HuiChuan.PlanEditorBidType
                , new ColumnPair(HuiChuan.PlanEditor.PlanId, HuiChuan.PlanEditorBidType.PlanId));
            command.WhereBuilder = HuiChuan.PlanList.GroupId == SourceGroups.ToArray();
            DataReaderPlan = command.ExecuteDataReader(DBKeyHelper.GetDBIndex(SourceAccountId));
        }
        public DataReader GetPlanReaderByIds(List<long> aPlanIds)
        {
            // Uses the same joins, filtered on plan ids; the caller disposes the returned reader.
            var command = HuiChuan.PlanList.Select();
            command.InnerJoin(HuiChuan.PlanEditor
                , new ColumnPair(HuiChuan.PlanList.PlanId, HuiChuan.PlanEditor.PlanId));
            command.InnerJoin(HuiChuan.PlanEditorObjective
                , new ColumnPair(HuiChuan.PlanEditor.PlanId, HuiChuan.PlanEditorObjective.PlanId));
            command.InnerJoin(HuiChuan.PlanEditorBidType
                , new ColumnPair(HuiChuan.PlanEditor.PlanId, HuiChuan.PlanEditorBidType.PlanId));
            command.WhereBuilder = HuiChuan.PlanList.PlanId == aPlanIds.ToArray();
            return command.ExecuteDataReader(DBKeyHelper.GetDBIndex(SourceAccountId));
        }
        #endregion

        /// <summary>
        /// Only Group and Plan rows can be renamed, using the same dialog as the group row's edit
        /// callback. TargetValue is changed only when the dialog returns true, and every other
        /// field returns TargetValue untouched.
        /// </summary>
        INewCopyValue SetEidtValue(NewCopyDataItem item)
        {
            switch (item.Filed)
            {
                case ENewCopyField.Group:
                case ENewCopyField.Plan:
                    string groupName = item.TargetValue.Value.ToString();
                    ModuleName ModuleName = new ModuleName();
                    ModuleName.SetValue(groupName);
                    if (ShellWindow.PopupShowDialog(HuiChuan_Client_Controls_ModuleNewCopy.Key_100028, ModuleName, Window.GetWindow(this)) == true)
                    {
                        item.TargetValue.Value = ModuleName.GetValue().Data;
                        return item.TargetValue;
                    }
                    break;
            }
            return item.TargetValue;
        }
        #endregion
        /// <summary>
        /// Collects, depth first, every direct child of key and, for expanded children only, their
        /// descendants too. Collapsed children are returned but their subtrees are not, and a key
        /// with no children gives an empty set. Example: for the sample plan key it returns plan's
        /// Convert, idea and, because idea is expanded, the cover.
        /// </summary>
        HashSet<NewCopyDataItem> PostBackAdd(IEnumerable<NewCopyDataItem> source, string key)
        {
            HashSet<NewCopyDataItem> result = new HashSet<NewCopyDataItem>();
            foreach (var item in source.FindAll(item => item.ParentKey == key))
            {
                result.Add(item);
                if (item.IsExpanded)
                {
                    result.AddRange(PostBackAdd(source, item.Key));
                }
            }
            return result;
        }
        #endregion
    }
}
