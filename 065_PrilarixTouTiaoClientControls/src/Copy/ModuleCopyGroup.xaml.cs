/*
 * Lets the user copy one ad group, with all of its plans, from a source account into a target
 * account. SetValue stores the source group and fills the panel with one ModuleCopyPlan per source
 * plan, loaded on a worker thread. UpdateTargetGroup then looks up a same-named group in the
 * target account and decides whether it can be reused, must be created, or blocks the copy; the
 * outcome goes to the child plans and to the status image. GetValue later reads that image's Tag
 * to build the group to create, so SetValue has to run before UpdateTargetGroup and GetValue,
 * which both read sourceGroup.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using Prilarix.Common;
using static Prilarix.Data.V3.TouTiao;
using QuaveNor.Toutiao;
using Prilarix.TouTiao.Client.Controls.Interface;
using Prilarix.TouTiao.Client.Controls.Models;
using Prilarix.TouTiao.Client.Controls.Modules;
using Prilarix.TouTiao.Helper;

namespace Prilarix.TouTiao.Client.Controls.Copy
{
    /// <summary>
    /// ModuleCopyGroup.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleCopyGroup : UserControlPopup,Interface.IResultFilter<QuaveNor.Model.GroupTtEdit>
    {
        /// <summary>
        /// Raised when any child plan raises its own LinkChangedEvent, passing the plan's arguments
        /// through unchanged.
        /// </summary>
        public event Action<bool,string> LinkChangedEvent;
        public event Action<bool,string> DownloadLinkChangedEvent;
       
        /// <summary>
        /// The source and target ids and SourceGroupName are copied into each child plan when
        /// SetValue builds it, so they must be set before SetValue is called.
        /// </summary>
        public long SourceAccountId { get; set; }

        public long TarAccountId { get; set; }

        public long SourceGroupId { get; set; }

        public string SourceGroupName { get; set; }

        /// <summary>
        /// Set to true only by SetPublisState, for the Sucessed and Warn states.
        /// </summary>
        public bool IsPublish { get; set; }

        /// <summary>
        /// Mirrors the group checkbox and starts as true; it only changes while a target account is
        /// set.
        /// </summary>
        public bool IsPublishChecked { get; set; }

        /// <summary>
        /// Id of an existing target group that will be reused, or 0 when a new group must be
        /// created or the copy is blocked.
        /// </summary>
        public long TarGroupId { get; set; }

        public ModuleCopyGroup()
        {

            // Result is created before InitializeComponent, so it exists before any handler wired
            // below can run.
            Result = new Models.Result<QuaveNor.Model.GroupTtEdit>();
            InitializeComponent();
            JwButton_Edit_Group.Click += JwButton_Edit_Group_Click;
            Expander_Group.Expanded += Expander_Group_Expanded;
            // One handler serves both Expanded and Collapsed, and it sets the child panel's
            // visibility from IsExpanded.
            Expander_Group.Collapsed += Expander_Group_Expanded;
            JwCheckBox_Group.Unchecked += JwCheckBox_Group_Checked;
            JwCheckBox_Group.Checked += JwCheckBox_Group_Checked;
            IsPublishChecked = true;
        }

        /// <summary>
        /// Re-entrancy guard. While it is true, checking the group box records IsPublishChecked but
        /// does not push the state down to the child plans.
        /// </summary>
        private bool IsChecked = false;

        private void JwCheckBox_Group_Checked(object sender, RoutedEventArgs e)
        {
            // Before a target account is chosen, checkbox changes are ignored and IsPublishChecked
            // keeps its value.
            if (TarAccountId <= 0)
                return;
            var isCheck = JwCheckBox_Group.IsChecked.GetValueOrDefault();
            IsPublishChecked = isCheck;
            if (IsChecked)
                return;
            // Children are the ModuleCopyPlan controls built in SetValue. Setting each one to true
            // fires JwCheckBox_Plan_Checked, which does nothing because the group box is already
            // checked.
            foreach (var item in StackPanel_Child.Children)
            {
                var mcp = item as ModuleCopyPlan;
                mcp.JwCheckBox_Plan.IsChecked = isCheck;
            }
            Image_State_Group.Visibility = isCheck ? Visibility.Visible : Visibility.Hidden;
            UpdateBtnVisibility(isCheck);
        }

        /// <summary>
        /// Checking a single plan also checks its group, but only that plan stays checked. Raising
        /// IsChecked around the change stops the group handler from checking every sibling plan.
        /// </summary>
        private void JwCheckBox_Plan_Checked(object sender, RoutedEventArgs e)
        {
            if (!JwCheckBox_Group.IsChecked.GetValueOrDefault())
            {
                IsChecked = true;
                JwCheckBox_Group.IsChecked = true;
                IsChecked = false;
            }
        }

        private void Expander_Group_Expanded(object sender, RoutedEventArgs e)
        {
            if (this.Expander_Group.IsExpanded)
            {
                this.StackPanel_Child.Visibility = Visibility.Collapsed;
            }
            else
            {
                this.StackPanel_Child.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// On confirm, the edited name replaces SourceGroupName and the target lookup runs again.
        /// This way a name that clashed (Falied) can become Sucessed if no target group has the new
        /// name.
        /// </summary>
        private void JwButton_Edit_Group_Click(object sender, RoutedEventArgs e)
        {
            if (TarAccountId <= 0)
            {
                ShellWindow.PopupShowMessageBox("未选择账户", "提示", false);
                return;
            }
            // The URL option of the shared name dialog is hidden, because only a name is edited
            // here.
            var win = new ModuleName();
            win.JwCheckBox_Url.Visibility = System.Windows.Visibility.Collapsed;
            win.SetValue(SourceGroupName);
            if (ShellWindow.PopupShowDialog("修改广告组名称", win, Window.GetWindow(this)))
            {
                SourceGroupName = win.GetValue().Data;
                UpdateTargetGroup(TarAccountId);


            }
        }

        public override Interface.IResult ResultFilter()
        {
            return GetValue();
        }

        public Result<QuaveNor.Model.GroupTtEdit> Result { get; private set; }

        /// <summary>
        /// There are three outcomes. Success with null data means an existing target group is
        /// reused, so nothing needs creating. Fail means the status image shows any state other
        /// than Sucessed or Warn. Otherwise a new group is built from the target name plus the
        /// source group's settings.
        /// </summary>
        public Result<QuaveNor.Model.GroupTtEdit> GetValue()
        {
            if (TarGroupId > 0)
                return Result.Success(null);
            string groupName = string.Empty, erroMsg = string.Empty;
            InvokeHelper.Invoke(() =>
            {
                groupName = JwTextBlock_TargetGroupName.Text.Trim();
                // The Tag was set by SetState. A missing Tag converts to 0, so it fails the check.
                var state = (ECopyLocalStatus)MyConvert.ToInt(Image_State_Group.Tag, 0);
                if (state != ECopyLocalStatus.Sucessed && state != ECopyLocalStatus.Warn)
                    erroMsg = $"广告组[{groupName}]{JwTextBlock_TargetGroupName.ToolTip?.ToString()}";
            }, this.JwTextBlock_TargetGroupName);
            if (!string.IsNullOrEmpty(erroMsg))
                return Result.Fail(erroMsg);
            var info = new QuaveNor.Model.GroupTtEdit
            {
                AccountId = TarAccountId,
                GroupId = TarGroupId,
                GroupName = groupName,
                LandingType = sourceGroup.LandingType,
                BudgetMode = sourceGroup.BudgetMode,
                Budget = sourceGroup.Budget,
                Pause = sourceGroup.Pause,
                MarketingPurpose = sourceGroup.MarketingPurpose,
                DeliveryRelatedNum = sourceGroup.DeliveryRelatedNum,
                CampaignType = sourceGroup.CampaignType,
            };
            return Result.Success(info);
        }
        private QuaveNor.Model.GroupTtEdit sourceGroup;
        /// <summary>
        /// Hides the edit button until a target is chosen. Then, on a pool thread, it clears the
        /// panel, fetches the source plans and adds one wired ModuleCopyPlan for each.
        /// </summary>
        public void SetValue(QuaveNor.Model.GroupTtEdit data)
        {
            sourceGroup = data;
            UpdateBtnVisibility(false);
            Result.Data = data;
            this.JwTextBlock_SourceGroupName.Text = sourceGroup.GroupName;
            Prilarix.Common.ThreadHelper.Pool(() =>
            {
                InvokeHelper.Invoke(() =>
                {
                    this.StackPanel_Child.Children.Clear();
                    Clear();
                }, StackPanel_Child);
                // The plans are fetched outside the UI calls so the query does not block the UI
                // thread.
                var plans = CopyDataService.Instance.GetPlans(SourceAccountId, SourceGroupId);
                InvokeHelper.Invoke(() =>
                {
                    foreach (var plan in plans)
                    {
                        var p = new ModuleCopyPlan();
                        p.SourceAccountId = SourceAccountId;
                        p.SourceGroupId = SourceGroupId;
                        p.SourceGroupName = SourceGroupName;
                        p.SourcePlanId = plan.PlanId.GetValueOrDefault();
                        p.SourcePlanName = plan.PlanName;
                        // These subscriptions let a plan's check cascade up to the group and let
                        // its link notifications bubble up through this control's events.
                        p.JwCheckBox_Plan.Checked += JwCheckBox_Plan_Checked;
                        p.LinkChangedEvent += P_LinkChangedEvent;
                        p.DownloadLinkChangedEvent += P_DownloadLinkChangedEvent;
                        p.TarAccountId = TarAccountId;
                        p.SetValue(plan);
                        StackPanel_Child.Children.Add(p);
                    }
                }, StackPanel_Child);
            });

        }

        private void P_DownloadLinkChangedEvent(bool arg1, string arg2)
        {
            DownloadLinkChangedEvent?.Invoke(arg1, arg2);
        }

        private void P_LinkChangedEvent(bool arg1, string arg2)
        {
            LinkChangedEvent?.Invoke(arg1, arg2);
        }
        /// <summary>
        /// Sends the link to every child plan. Plans added later by SetValue do not receive it.
        /// </summary>
        public void SetLink(string link)
        {
            foreach (var item in StackPanel_Child.Children)
            {
                var mcp = item as ModuleCopyPlan;
                mcp.SetLink(link);
            }
        }
        public void SetDownloadLink(string downLoadlink)
        {
            foreach (var item in StackPanel_Child.Children)
            {
                var mcp = item as ModuleCopyPlan;
                mcp.SetDownloadLink(downLoadlink);
            }
        }

        /// <summary>
        /// Example: if the target already has a group with this name and the same landing type, say
        /// id 123, the state is Warn and the plans get 123 to reuse. If the landing type differs,
        /// the state is Falied and the id is reset to 0, so GetValue fails until the group is
        /// renamed. If no such group exists, the state is Sucessed, the id stays 0, and GetValue
        /// builds a new group.
        /// </summary>
        public void UpdateTargetGroup(long _tarAccountId)
        {
            this.TarAccountId = _tarAccountId;
            var data = Result.Data;
            // The edit button is shown so the user can rename the group if the lookup reports a
            // clash.
            UpdateBtnVisibility(true);
            ThreadPoolHelper.Work(() =>
            {
                var state = ECopyLocalStatus.None;
                Prilarix.Data.V3.DataReader dt = CopyDataService.Instance.GetGroupByName(_tarAccountId, SourceGroupName);
                InvokeHelper.Invoke(() => this.JwTextBlock_TargetGroupName.Text = SourceGroupName, this.JwTextBlock_TargetGroupName);
                // The id is reset before each lookup, so an id from an earlier target account or
                // name is never reused.
                TarGroupId = 0;
                string reason = string.Empty;
                if (dt != null && dt.Count > 0)
                {
                    TarGroupId = MyConvert.ToLong(dt[Prilarix.Data.V3.TouTiao.Group.GroupId], 0L);
                    var landptType = MyConvert.ToInt(dt[Prilarix.Data.V3.TouTiao.Group.LandingType], 0);

                    if (landptType == (int)sourceGroup.LandingType)
                    {
                        state = ECopyLocalStatus.Warn;
                        reason = "该投放目的在已有广告组中存在";
                    }
                    else
                    {
                        state = ECopyLocalStatus.Falied;
                        reason = "无法创建相同名称的广告组，请编辑广告组名称";
                        TarGroupId = 0;
                    }
                }
                else
                {
                    state = ECopyLocalStatus.Sucessed;
                }
                // Child plans are updated before the status image, with the final id, which is 0
                // in the Falied case.
                UpdateGroupId(TarGroupId);
                SetState(state, reason);
            });
        }

        /// <summary>
        /// Resets only the target-side texts and hides the status image. It is called before the
        /// plans are rebuilt.
        /// </summary>
        private void Clear()
        {
            this.JwTextBlock_TargetGroupName.Text = string.Empty;
            JwTextBlock_Publish_Group.Text = string.Empty;
            this.Image_State_Group.Visibility = Visibility.Hidden;
        }

        private void UpdateBtnVisibility(bool bShow)
        {
            var visiblity = bShow ? Visibility.Visible : Visibility.Hidden;
            JwButton_Edit_Group.Visibility = visiblity;
        }
        /// <summary>
        /// Shows the publish result next to the group. Sucessed and Warn mark the group as
        /// publishable, lock its checkbox and hide the edit button, replacing the caller's
        /// description. Falied shows red text. Any other state clears the text to black and empty.
        /// </summary>
        public void SetPublisState(ECopyLocalStatus state, string des = "")
        {
            InvokeHelper.BeginInvoke(() =>
            {
                string msg = string.Empty;
                var color = new SolidColorBrush(Colors.Black);
                switch (state)
                {
                    case ECopyLocalStatus.Sucessed:
                        msg = "可发布";
                        color = new SolidColorBrush(Colors.Green);
                        IsPublish = true;
                        des = "全部工作项已完成";
                        JwCheckBox_Group.IsEnabled = false;
                        UpdateBtnVisibility(false);
                        break;
                    case ECopyLocalStatus.Warn:
                        IsPublish = true;
                        msg = "仅可创建";
                        color = new SolidColorBrush(Colors.Black);
                        des = "仅可复制，已有广告组均复制";
                        JwCheckBox_Group.IsEnabled = false;
                        UpdateBtnVisibility(false);
                        break;
                    case ECopyLocalStatus.Falied:
                        msg = "本地复制失败";
                        color = new SolidColorBrush(Colors.Red);
                        break;
                }
                this.JwTextBlock_Publish_Group.Foreground = color;
                this.JwTextBlock_Publish_Group.Text = msg;
                this.JwTextBlock_Publish_Group.Tag = state;
                this.JwTextBlock_Publish_Group.ToolTip = des;
            }, JwTextBlock_Publish_Group);
        }

        /// <summary>
        /// The tooltip set here becomes part of GetValue's error message. For Sucessed, the
        /// caller's reason is replaced with a fixed completion text.
        /// </summary>
        private void SetState(ECopyLocalStatus state, string des)
        {
            InvokeHelper.BeginInvoke(() =>
            {
                switch (state)
                {
                    case ECopyLocalStatus.Sucessed:
                        des = "全部工作项已完成";
                        Image_State_Group.Source = ModuleCopy.ImageFinishBrush;
                        break;
                    case ECopyLocalStatus.Warn:
                        Image_State_Group.Source = ModuleCopy.ImageWarnBrush;
                        break;
                    case ECopyLocalStatus.Falied:
                        Image_State_Group.Source = ModuleCopy.ImageErroBrush;
                        break;
                }
                // The image is shown and tagged even for a state outside the three cases, and
                // GetValue treats such a state as a failure.
                this.Image_State_Group.Visibility = Visibility.Visible;
                this.Image_State_Group.Tag = state;
                this.Image_State_Group.ToolTip = des;
            }, Image_State_Group);

        }

        /// <summary>
        /// Passes the current target account and the chosen group id to every child plan, then has
        /// each plan refresh itself through Update. A group id of 0 tells the plans that no
        /// existing target group is reused.
        /// </summary>
        private void UpdateGroupId(long groupId)
        {
            InvokeHelper.Invoke(() =>
            {
                foreach (var item in StackPanel_Child.Children)
                {
                    var mcp = item as ModuleCopyPlan;
                    mcp.TarAccountId = TarAccountId;
                    mcp.TarGroupId = groupId;
                    mcp.Update(groupId);
                }
            }, this.StackPanel_Child);
        }
    }
}
