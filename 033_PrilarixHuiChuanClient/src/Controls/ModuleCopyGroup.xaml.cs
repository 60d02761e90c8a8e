/*
 * Shows one source plan group being copied into a target account, with one ModuleCopyPlan child
 * for each plan listed under it. SetValue loads the source group's plans on a pool thread and
 * builds the children. It counts their CompleteEvent calls so this control raises its own
 * CompleteEvent once every child has finished, or at once when there are none. UpdateTargetGroup
 * looks up a same-named group in the target account in the background, records TarGroupId, pushes
 * it to each child and shows a status icon; GetValue later reads that icon's Tag to decide between
 * success and failure. The group checkbox and the children's checkboxes are kept in step through a
 * re-entrancy flag.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using QuaveNor.Feed.Lanmenia.Model;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Threading;
using ThreadPoolHelper = Prilarix.LanmeNia.ThreadPoolHelper;
using UIMessageBox = Prilarix.HuiChuan.Client.Controls.MessageBoxPlus;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// ModuleCopyGroup.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleCopyGroup : UserControlPopup, IResultFilter<GroupEdit>
    {
        /// <summary>
        /// Raised once all child plans have reported completion, or straight after loading when the
        /// source group has no plans.
        /// </summary>
        public event Action CompleteEvent;

        /// <summary>
        /// Shared list refilled by GetSelectCopyPlan on each call, so callers get the same instance
        /// back with its contents replaced.
        /// </summary>
        public List<ModuleCopyPlan> planitems = new List<ModuleCopyPlan>();

        public ModuleCopyGroup()
        {
            InitializeComponent();
            JwButton_Edit_Group.Click += JwButton_Edit_Click;
            // Expanded and Collapsed share one handler, which reads IsExpanded itself.
            Expander_Group.Expanded += Expander_Expanded;
            Expander_Group.Collapsed += Expander_Expanded;
            // Checking and unchecking the group box go through the same handler, which reads the
            // box's current state.
            JwCheckBox_Group.Unchecked += JwCheckBox_Unchecked;
            JwCheckBox_Group.Checked += JwCheckBox_Unchecked;
            // The group counts as chosen for publishing until its checkbox is unchecked.
            IsPublishChecked = true;
        }

        /// <summary>
        /// Collects every child control, checked or not, into planitems; each child gets this
        /// method through its GetSelectCopyPlan hook in SetValue. A child that is not a
        /// ModuleCopyPlan would be added as null.
        /// </summary>
        private List<ModuleCopyPlan> GetSelectCopyPlan()
        {
            planitems.Clear();
            foreach (var item in StackPanel_Child.Children)
            {
                ModuleCopyPlan plan = item as ModuleCopyPlan;
                planitems.Add(plan);
            }
            return planitems;
        }

        /// <summary>
        /// Set only while JwCheckBox_Checked forces the group box on, so the resulting Checked
        /// event updates IsPublishChecked without re-checking every child.
        /// </summary>
        bool isNoChecked;
        /// <summary>
        /// Handles both states of the group checkbox. Nothing happens until a target account is
        /// chosen. Otherwise the state is copied to IsPublishChecked and, unless isNoChecked
        /// suppresses it, to every child's checkbox, the status icon and the edit button.
        /// </summary>
        private void JwCheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            if (TarAccountId <= 0)
                return;
            bool isCheck = JwCheckBox_Group.IsChecked.GetValueOrDefault();
            IsPublishChecked = isCheck;
            if (isNoChecked)
                return;
            foreach (var item in StackPanel_Child.Children)
            {
                ModuleCopyPlan plan = item as ModuleCopyPlan;
                plan.JwCheckBox_Plan.IsChecked = isCheck;
            }
            var v = Visibility.Visible;
            if (!isCheck)
            {
                v = Visibility.Hidden;
            }
            Image_State_Group.Visibility = v;

            SetButtonEditState(isCheck);
        }

        /// <summary>
        /// Attached to each child's checkbox, so checking one plan turns the group box on too.
        /// Example: with the group off and three plans, checking plan one sets the group on;
        /// because isNoChecked is true during that assignment, the other two plans stay unchecked.
        /// </summary>
        private void JwCheckBox_Checked(object sender, RoutedEventArgs e)
        {
            if (!JwCheckBox_Group.IsChecked.GetValueOrDefault())
            {
                isNoChecked = true;
                JwCheckBox_Group.IsChecked = true;
                isNoChecked = false;
            }
        }

        public long SourceAccountId
        {
            get;
            set;
        }

        public long TarAccountId
        {
            get;
            set;
        }

        public long SourceGroupId
        {
            get;
            set;
        }
        public string SourceGroupName
        {
            get;
            set;
        }
        public bool IsPublish
        {
            get;
            set;
        }
        public bool IsPublishChecked
        {
            get;
            set;
        }

        public long TarGroupId
        {
            get;
            set;
        }

        private void Expander_Expanded(object sender, RoutedEventArgs e)
        {
            if (Expander_Group.IsExpanded)
            {
                StackPanel_Child.Visibility = Visibility.Collapsed;
            }
            else
            {
                StackPanel_Child.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// Needs a target account. After the rename dialog is confirmed, the new name replaces
        /// SourceGroupName and the target account is checked again for a group with that name.
        /// </summary>
        private void JwButton_Edit_Click(object sender, RoutedEventArgs e)
        {
            if (TarAccountId <= 0)
            {
                UIMessageBox.Show("请先选择目标账户", "提示", false);
                return;
            }
            var editName = new ModuleName();
            editName.SetValue(SourceGroupName);

            if (ShellWindow.PopupShowDialog("修改计划名称", editName, Window.GetWindow(this)))
            {
                SourceGroupName = editName.GetValue().Data;
                UpdateTargetGroup(TarAccountId);
            }

        }

        /// <summary>
        /// Hides the base Result; GetValue builds every outcome through this instance.
        /// </summary>
        public new Result<GroupEdit> Result { get; private set; } = new Result<GroupEdit>();
        /// <summary>
        /// Returns success with no data when the target already has a group to reuse (TarGroupId
        /// above zero), so no group needs creating. Otherwise it reads the target name and the
        /// status stored in the icon's Tag on the UI thread. It fails with the icon's tooltip text
        /// unless the status is Sucessed or Warn, and else returns a new GroupEdit carrying the
        /// source group's objective type, pause flag and budget.
        /// </summary>
        public Result<GroupEdit> GetValue()
        {
            if (TarGroupId > 0)
            {
                return this.Result.Success(null);
            }
            string groupName = string.Empty;
            string erroMsg = string.Empty;
            // The captured values are used right after Invoke returns, which needs the action to
            // have run by then.
            InvokeHelper.Invoke(() =>
            {
                groupName = JwTextBlock_TargetGroupName.Text.Trim();
                ECopyLocalStatus status = (ECopyLocalStatus)Image_State_Group.Tag.ToInt(0);
                if (status != ECopyLocalStatus.Sucessed && status != ECopyLocalStatus.Warn)
                {
                    erroMsg = $"名称为“{groupName}”的{JwTextBlock_TargetGroupName.ToolTip?.ToString()}";
                }
            }, JwTextBlock_TargetGroupName);
            if (!string.IsNullOrEmpty(erroMsg))
            {
                return this.Result.Fail(erroMsg);
            }
            var group = new QuaveNor.Feed.Lanmenia.Model.GroupEdit
            {
                AccountId = TarAccountId,
                GroupId = TarGroupId,
                GroupName = groupName,
                ObjectiveType = sourceGroup.ObjectiveType,
                Pause = sourceGroup.Pause,
                Budget = sourceGroup.Budget
            };

            return this.Result.Success(group);
        }
        /// <summary>
        /// Kept from SetValue; UpdateTargetGroup and GetValue read its objective type, so SetValue
        /// must come first.
        /// </summary>
        GroupEdit sourceGroup;
        /// <summary>
        /// Number of plans loaded by SetValue and how many children have completed; both are reset
        /// together on the UI thread before any child is built.
        /// </summary>
        int planCopyCount;
        int planCopyCompleteCount;
        /// <summary>
        /// SourceAccountId, SourceGroupId and TarAccountId must be set before this call, since the
        /// pool work and each new child read them.
        /// </summary>
        public void SetValue(GroupEdit data)
        {
            sourceGroup = data;
            SetButtonEditState(false);
            this.Result.Data = data;
            JwTextBlock_SourceGroupName.Text = sourceGroup.GroupName;
            ThreadHelper.Pool(() =>
            {
                InvokeHelper.Invoke(() =>
                {
                    StackPanel_Child.Children.Clear();
                    ClearState();
                }, StackPanel_Child);
                // Fetched off the UI thread; the clear above and the build below are marshalled
                // back through InvokeHelper.
                var plans = HuichuanStaticService.GetPlanEdits(SourceAccountId, SourceGroupId);
                InvokeHelper.Invoke(() =>
                {
                    planCopyCount = plans.Count;
                    planCopyCompleteCount = 0;
                    if (planCopyCount == 0)
                    {
                        CompleteEvent?.Invoke();
                    }
                    foreach (var item in plans)
                    {
                        ModuleCopyPlan plan = new ModuleCopyPlan();
                        plan.SourceAccountId = SourceAccountId;
                        plan.SourceGroupId = SourceGroupId;
                        plan.SourceGroupName = SourceGroupName;
                        plan.SourcePlanId = item.PlanId.GetValueOrDefault();
                        plan.SourcePlanName = item.PlanName;
                        plan.JwCheckBox_Plan.Checked += JwCheckBox_Checked;
                        plan.TarAccountId = TarAccountId;
                        // Subscribed before plan.SetValue so a child that completes during its own
                        // SetValue is still counted.
                        plan.CompleteEvent += Plan_CompleteEvent;
                        plan.SetValue(item);
                        plan.GetSelectCopyPlan += GetSelectCopyPlan;
                        StackPanel_Child.Children.Add(plan);
                    }
                }, StackPanel_Child);
            }, "加载计划信息");
        }

        /// <summary>
        /// Interlocked keeps concurrent completions from losing a count. The event fires only on
        /// the call that makes the counts equal, e.g. the third call when three plans were loaded.
        /// </summary>
        private void Plan_CompleteEvent()
        {
            Interlocked.Increment(ref planCopyCompleteCount);
            if (planCopyCompleteCount == planCopyCount)
            {
                CompleteEvent?.Invoke();
            }
        }

        public override IResult ResultFilter()
        {
            return GetValue();
        }
        /// <summary>
        /// Background lookup of a group named SourceGroupName in the target account. No match gives
        /// Sucessed with TarGroupId zero, so GetValue builds a new group. A match with the same
        /// objective type gives Warn and keeps that group's id for reuse. A match with a different
        /// objective type gives Falied and resets the id to zero, which makes GetValue fail.
        /// </summary>
        public void UpdateTargetGroup(long _tarAccountId)
        {
            TarAccountId = _tarAccountId;
            SetButtonEditState(true);
            ThreadPoolHelper.Work(() =>
            {
                ECopyLocalStatus status = ECopyLocalStatus.None;
                var group = HuichuanStaticService.FindGroupByName(_tarAccountId, this.SourceGroupName);
                InvokeHelper.Invoke(() =>
                {
                    JwTextBlock_TargetGroupName.Text = this.SourceGroupName;
                }, JwTextBlock_TargetGroupName);
                // Reset so an id found for an earlier target or name does not carry over.
                TarGroupId = 0;
                string des = string.Empty;
                if (group != null)
                {
                    TarGroupId = group.Value[Prilarix.Data.V3.HuiChuan.Group.GroupId].ToLong(0);
                    if (group.Value[Prilarix.Data.V3.HuiChuan.Group.ObjectiveType].ToInt(0) == (int)sourceGroup.ObjectiveType)
                    {
                        status = ECopyLocalStatus.Warn;
                        des = $"推广目的已更改，本地会复制组件新建一个";
                    }
                    else
                    {
                        status = ECopyLocalStatus.Falied;
                        des = $"计划名称已经存在";
                        TarGroupId = 0;
                    }
                }
                else
                {
                    status = ECopyLocalStatus.Sucessed;
                }
                // Children receive the final id, zero included, before the icon update is queued.
                SetGroupState(TarGroupId);
                SetState(status, des);
            }, "检查目标计划组");
        }
        /// <summary>
        /// Resets the target name and publish text and hides the icon while plans reload.
        /// </summary>
        private void ClearState()
        {
            JwTextBlock_TargetGroupName.Text = "";
            JwTextBlock_Publish_Group.Text = "";
            Image_State_Group.Visibility = Visibility.Hidden;
        }
        private void SetButtonEditState(bool a)
        {
            Visibility state = a ? Visibility.Visible : Visibility.Hidden;
            JwButton_Edit_Group.Visibility = state;
        }
        /// <summary>
        /// Marshals onto the UI thread without waiting. Sucessed and Warn mark the group as
        /// published, lock the group checkbox, hide the edit button and replace des with fixed
        /// text. Falied shows red text and keeps the caller's des as the tooltip, and any other
        /// state clears the text. The state is kept in the label's Tag.
        /// </summary>
        public void SetPublisState(ECopyLocalStatus state, string des = "")
        {
            InvokeHelper.BeginInvoke(() =>
            {
                string txt = string.Empty;
                SolidColorBrush brush = new SolidColorBrush(Colors.Black);
                switch (state)
                {
                    case ECopyLocalStatus.Sucessed:
                        txt = "新建";
                        brush = new SolidColorBrush(Colors.Green);
                        IsPublish = true;
                        des = "已创建计划组";
                        JwCheckBox_Group.IsEnabled = false;
                        SetButtonEditState(false);
                        break;
                    case ECopyLocalStatus.Warn:
                        IsPublish = true;
                        txt = "发布";
                        brush = new SolidColorBrush(Colors.Black);
                        des = "已存在同名计划组，点击发布新增计划";
                        JwCheckBox_Group.IsEnabled = false;
                        SetButtonEditState(false);
                        break;
                    case ECopyLocalStatus.Falied:
                        txt = "错误";
                        brush = new SolidColorBrush(Colors.Red);
                        break;
                    default:
                        txt = "";
                        break;

                }
                JwTextBlock_Publish_Group.Foreground = brush;
                JwTextBlock_Publish_Group.Text = txt;
                JwTextBlock_Publish_Group.Tag = state;
                JwTextBlock_Publish_Group.ToolTip = des;
            }, JwTextBlock_Publish_Group);

        }

        /// <summary>
        /// Queues the icon update; the Tag and tooltip set here are what GetValue reads for its
        /// status check and error text. Sucessed replaces b with its own text, and a state outside
        /// the three cases keeps the previous image but still shows it.
        /// </summary>
        void SetState(ECopyLocalStatus a, string b)
        {
            InvokeHelper.BeginInvoke(() =>
            {
                switch (a)
                {
                    case ECopyLocalStatus.Sucessed:
                        b = "创建成功";
                        Image_State_Group.Source = ModuleCopy.ImageFinishBrush;
                        break;
                    case ECopyLocalStatus.Warn:
                        Image_State_Group.Source = ModuleCopy.ImageWarnBrush;
                        break;
                    case ECopyLocalStatus.Falied:
                        Image_State_Group.Source = ModuleCopy.ImageErroBrush;
                        break;
                }
                Image_State_Group.Visibility = Visibility.Visible;
                Image_State_Group.Tag = a;
                Image_State_Group.ToolTip = b;
            }, Image_State_Group);

        }
        /// <summary>
        /// Copies the target account and group id into every child and lets each refresh its
        /// plan-id display.
        /// </summary>
        void SetGroupState(long groupId)
        {
            InvokeHelper.Invoke(() =>
            {
                foreach (var item in StackPanel_Child.Children)
                {
                    ModuleCopyPlan plan = item as ModuleCopyPlan;
                    plan.TarAccountId = TarAccountId;
                    plan.TarGroupId = groupId;
                    plan.SetTextPlanIdState(groupId);
                }
            }, StackPanel_Child);
        }

    }
}
