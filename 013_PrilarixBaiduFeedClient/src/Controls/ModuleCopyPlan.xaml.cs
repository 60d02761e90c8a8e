/*
 * Hosts one plan row of a copy-between-accounts view: it shows a source plan, works out the
 * matching target plan in the target account, and lists one ModuleCopyGroup child per unit of that
 * plan. SetValue loads the source plan and its groups on a pool thread. UpdateTargetPlan then
 * looks up a same-named plan in the target account, records its id in TarPlanId and pushes that id
 * down to every child. GetValue turns the row into a PlanEdit result. State moves between steps
 * through TarPlanId, the shared _dataItem and the Tag values of some controls. Link and zhlx
 * events from children are passed up unchanged, and SetLink and SetZhlx pass values back down to
 * every child.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Threading;
using Prilarix.Baidu.Feed.Bll;
using Prilarix.Baidu.Feed.Client.Controls.Models;
using Prilarix.Common;
using QuaveNor;
using QuaveNor.Feed.Baidu.Model;
using PlanEdit = QuaveNor.Model.PlanBfEdit;
using AppinfoType = QuaveNor.Baidu.Feed.Model.AppinfoType;
using BPlanCopy = BaiduFeedClientData.BaiduFeedClientQueries;
using MessageDialog = Prilarix.Control.JwMessageBox;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    /// ModuleCopyPlan.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleCopyPlan : UserControlPopup, IResultFilter<PlanEdit>
    {
        /// <summary>
        /// Source plan passed to SetValue. GetValue, UpdateApp and SetZhlx read it without a null
        /// check, so SetValue must run before any of them.
        /// </summary>
        private PlanEdit _dataItem;

        /// <summary>
        /// 1：投放链接；2：落地页；
        /// </summary>
        public event Action<EMaterialType, bool, string> LinkChangedEvent;

        /// <summary>
        /// 召回类型变化
        /// </summary>
        public event Action<EMaterialType, bool, KeyValueItem> zhlxEvent;


        /// <summary>
        /// Result is created before InitializeComponent so it exists before any handler wired here
        /// can run. IsPublishChecked starts true, so a new row counts as selected until the plan
        /// checkbox is unchecked.
        /// </summary>
        public ModuleCopyPlan()
        {
            this.Result = new Result<PlanEdit>();
            this.InitializeComponent();
            this.JwButton_Edit_Plan.Click += JwButton_Edit_Plan_Click;

            this.Expander_Plan.Expanded += Expander_Plan_Changed;
            this.Expander_Plan.Collapsed += Expander_Plan_Changed;
            this.JwCheckBox_Plan.Unchecked += JwCheckBox_Plan_Changed;
            this.JwCheckBox_Plan.Checked += JwCheckBox_Plan_Changed;
            this.JwButton_Edit_PlanApps.Click += JwButton_Edit_PlanApps_Click;
            this.JwButton_Edit_PlanLink.Click += JwButton_Edit_PlanLink_Click;
            this.JwButton_Edit_PlanAppName.Click += JwButton_Edit_PlanAppName_Click;
            this.IsPublishChecked = true;
        }

        /// <summary>
        /// Opens the app dialog with only the app-name group visible. If the dialog returns true,
        /// AppName takes the name from the last entry in its result; if the result is empty,
        /// AppName keeps its old value. The target plan is then checked again so the target texts
        /// show the new name.
        /// </summary>
        private void JwButton_Edit_PlanAppName_Click(object sender, RoutedEventArgs e)
        {
            var module = new ModuleAndriodIOSApps(false);
            module.JwGroupBox_apps.Visibility = Visibility.Visible;
            module.JwGroupBox_Opts.Visibility = Visibility.Collapsed;
            module.JwGroupBox_urls.Visibility = Visibility.Collapsed;

            if (ShellWindow.PopupShowDialog("设置应用名称", module, Window.GetWindow(this)))
            {
                foreach (var dt in module.Result.Data)
                {
                    this.AppName = dt.Appinfo.AppName;
                }
                this.UpdateTargetPlan(this.TarAccountId);
            }
        }

        /// <summary>
        /// Same dialog, but only the URL group is visible. On confirm the last result entry's
        /// AppUrl wins, and the target plan is refreshed so the target link text updates.
        /// </summary>
        private void JwButton_Edit_PlanLink_Click(object sender, RoutedEventArgs e)
        {
            var module = new ModuleAndriodIOSApps(false);
            module.JwGroupBox_apps.Visibility = Visibility.Collapsed;
            module.JwGroupBox_Opts.Visibility = Visibility.Collapsed;
            module.JwGroupBox_urls.Visibility = Visibility.Visible;
            if (ShellWindow.PopupShowDialog("设置链接", module, Window.GetWindow(this)))
            {
                foreach (var dt in module.Result.Data)
                {
                    this.AppUrl = dt.Appinfo.AppUrl;
                }
                this.UpdateTargetPlan(this.TarAccountId);
            }
        }

        /// <summary>
        /// App picker for subject-3 plans. The dialog is filled with the target account's apps
        /// first. On confirm, AppName is built as "name-channel", for example "Foo" and channel 7
        /// give "Foo-7". The chosen Appinfo is kept in the target apps text block's Tag, and
        /// GetValue later reads it from there.
        /// </summary>
        private void JwButton_Edit_PlanApps_Click(object sender, RoutedEventArgs e)
        {
            var module = new ModuleAndriodIOSApps(false);
            module.JwGroupBox_apps.Visibility = Visibility.Collapsed;
            module.JwGroupBox_Opts.Visibility = Visibility.Visible;
            module.JwGroupBox_urls.Visibility = Visibility.Collapsed;
            module.SetAndroidIosApps(this.TarAccountId);
            if (ShellWindow.PopupShowDialog("设置应用名称", module, Window.GetWindow(this)))
            {
                foreach (var dt in module.Result.Data)
                {
                    this.AppName = $"{dt.Appinfo?.AppName}-{dt.Appinfo?.ChannelId}";
                    this.JwTextBlock_Target_PlanApps.Tag = dt.Appinfo;
                }
                this.UpdateTargetPlan(this.TarAccountId);
            }
        }

        /// <summary>
        /// IsPublishChecked always follows the checkbox, even while syncing. The push-down to every
        /// child group's checkbox is skipped when the change came from JwCheckBox_Group_Checked.
        /// </summary>
        private void JwCheckBox_Plan_Changed(object sender, RoutedEventArgs e)
        {
            var _isCheck = this.JwCheckBox_Plan.IsChecked.GetValueOrDefault();
            this.IsPublishChecked = _isCheck;

            if (_isSyncingCheck) return;
            foreach (ModuleCopyGroup group in this.StackPanel_Child.Children)
            {
                group.JwCheckBox_Group.IsChecked = _isCheck;
            }
        }
        /// <summary>
        /// Set only while JwCheckBox_Group_Checked ticks the plan checkbox. This stops that tick
        /// from being pushed back down and checking every sibling group.
        /// </summary>
        private bool _isSyncingCheck = false;

        /// <summary>
        /// Checking any child group also ticks the parent plan checkbox, because a selected unit
        /// needs its plan. Unchecking a group leaves the plan checkbox as it is.
        /// </summary>
        private void JwCheckBox_Group_Checked(object sender, RoutedEventArgs e)
        {
            if (!this.JwCheckBox_Plan.IsChecked.GetValueOrDefault())
            {
                _isSyncingCheck = true;
                this.JwCheckBox_Plan.IsChecked = true;
                _isSyncingCheck = false;
            }
        }

        /// <summary>
        /// The child panel's visibility is the inverse of IsExpanded: expanding hides the groups
        /// and collapsing shows them.
        /// </summary>
        private void Expander_Plan_Changed(object sender, RoutedEventArgs e)
        {
            if (this.Expander_Plan.IsExpanded)
            {
                StackPanel_Child.Visibility = Visibility.Collapsed;
            }
            else
            {
                StackPanel_Child.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// 修改计划
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwButton_Edit_Plan_Click(object sender, RoutedEventArgs e)
        {
            // A target account is needed, because the rename ends in UpdateTargetPlan, which looks
            // the name up in that account.
            if (this.TarAccountId <= 0)
            {
                MessageDialog.Warn("请先选择账户", "提示", false);
                return;
            }
            var module = new ModuleName();
            module.JwCheckBox_url.Visibility = Visibility.Collapsed;
            module.SetValue(this.SourcePlanName);
            if (ShellWindow.PopupShowDialog("修改计划名称", module, Window.GetWindow(this)))
            {
                // The plan name is also the key that UpdateTargetPlan uses to find an existing
                // target plan, so renaming can turn an existing-plan match into a new plan, or the
                // other way round.
                this.SourcePlanName = module.GetValue().Data;
                this.UpdateTargetPlan(this.TarAccountId);
            }
        }

        /// <summary>
        /// 源账户
        /// </summary>
        public long SourceAccountId { get; set; }

        /// <summary>
        /// 目标账户
        /// </summary>
        public long TarAccountId { get; set; }

        /// <summary>
        /// 计划ID
        /// </summary>
        public long SourcePlanId { get; set; }

        /// <summary>
        /// app名
        /// </summary>
        public string AppName { get; set; }

        /// <summary> 
        /// 链接
        /// </summary>
        public string AppUrl { get; set; }

        /// <summary>
        /// 计划名称
        /// </summary>
        public string SourcePlanName { get; set; }

        /// <summary>
        /// 推广目的
        /// </summary>
        public int? SourceSubject { get; set; }

        /// <summary>
        /// 是否可以发布
        /// </summary>
        public bool IsPublish { get; set; }

        /// <summary>
        /// 是否选中
        /// </summary>

        public bool IsPublishChecked { get; set; }

        /// <summary>
        /// 目标账户下对应的计划ID
        /// </summary>
        public long TarPlanId { get; set; }

        /// <summary>
        /// Holds the source PlanEdit after SetValue. GetValue returns it unchanged when a target
        /// plan already exists.
        /// </summary>
        public Result<PlanEdit> Result { get; private set; }

        /// <summary>
        /// Two outcomes. If a same-named plan was found in the target account (TarPlanId &gt; 0),
        /// it returns success with the stored source data and builds nothing. Otherwise it reads
        /// the target name, the local state and the chosen app on the control's dispatcher. It
        /// fails unless the state is Sucessed or Warn, and then builds a new PlanEdit from the
        /// source plan with PlanId 0.
        /// </summary>
        public Result<PlanEdit> GetValue()
        {
            if (this.TarPlanId > 0)
            {
                return this.Result.Success();
            }
            string planName = string.Empty;
            string erroMsg = string.Empty;
            AppinfoType appInfo = null;
            InvokeHelper.Invoke(() =>
            {
                planName = this.JwTextBlock_TargetPlanName.Text.Trim();
                // The state comes from the Tag that SetLocalState writes on Image_State_Plan, so
                // UpdateTargetPlan must have finished for this to pass.
                ECopyLocalStatus state = (ECopyLocalStatus)this.Image_State_Plan.Tag.ToInt(0);
                if (state != ECopyLocalStatus.Sucessed && state != ECopyLocalStatus.Warn)
                {
                    erroMsg = "计划名" + planName + "状态不可用：" + this.JwTextBlock_TargetPlanName.ToolTip?.ToString();
                }
                appInfo = this.JwTextBlock_Target_PlanApps.Tag as AppinfoType;
                // Writes the target open-url switch onto the Appinfo object held in the Tag, as
                // "1" or "0". It is written only when the switch is visible, which
                // UpdateTargetPlan does for subject 3.
                if (appInfo != null && this.JwButtonSwitch_Target_OpenUrl.Visibility == Visibility.Visible)
                {
                    appInfo.Openurl = this.JwButtonSwitch_Target_OpenUrl.IsChecked == true ? "1" : "0";
                }
            }, this.JwTextBlock_TargetPlanName);
            if (!string.IsNullOrEmpty(erroMsg))
            {
                return this.Result.Fail(erroMsg);
            }

            // Most fields are copied from the source plan. Appinfo falls back to the source one
            // when no target app was picked or found. Start and end dates are moved so no past
            // date is sent (see InitStart and InitEnd).
            PlanEdit plan = new PlanEdit()
            {
                PlanId = this.TarPlanId,
                PlanName = planName,
                Subject = this._dataItem.Subject,
                CampaignType = _dataItem.CampaignType,
                Appinfo = appInfo == null ? _dataItem.Appinfo : appInfo,
                Budget = _dataItem.Budget,
                StartTime = this.InitStart(_dataItem.StartTime),
                EndTime = this.InitEnd(_dataItem.EndTime),
                Schedule = _dataItem.Schedule,
                Bgtctltype = _dataItem.Bgtctltype,
                BsType = _dataItem.BsType,
                Objective = _dataItem.Objective,
                Pause = _dataItem.Pause
            };
            return Result.Success(plan);
        }

        /// <summary>
        /// Edit buttons stay hidden until UpdateTargetPlan shows them. The UI reset and the
        /// subject-based rows run on the dispatcher from a pool thread, so this method returns
        /// before the rows are built.
        /// </summary>
        public void SetValue(PlanEdit data)
        {
            this._dataItem = data;
            this.SetButtonEditVisible(false);
            this.Result.Data = data;
            this.JwTextBlock_SourcePlanName.Text = this._dataItem.PlanName;
            ThreadHelper.Pool(() =>
            {
                InvokeHelper.Invoke(() =>
                {
                    this.StackPanel_Child.Children.Clear();
                    this.DockInitTargetPlan();

                    // Subject 3 shows the app and open-url rows. Subject 2 shows the link and
                    // app-name rows. Both read _dataItem.Appinfo, and both preset AppName and
                    // AppUrl so that a later UpdateTargetPlan can show them as the target values.
                    if (data.Subject == 3)
                    {
                        this.DockPanel_PlanApps.Visibility = Visibility.Visible;
                        this.DockPanel_PlanAppsOpenUrl.Visibility = Visibility.Visible;
                        this.JwButtonSwitch_OpenUrl.IsChecked = this._dataItem.Appinfo.Openurl == "1";
                        this.JwTextBlock_Source_PlanApps.Text = $"{this._dataItem.Appinfo.AppName}-{this._dataItem.Appinfo.ChannelId}";
                        this.AppName = $"{this._dataItem.Appinfo?.AppName}-{this._dataItem.Appinfo?.ChannelId}";
                    }
                    if (data.Subject == 2)
                    {
                        this.DockPanel_PlanLink.Visibility = Visibility.Visible;
                        this.DockPanel_PlanAppName.Visibility = Visibility.Visible;
                        this.JwTextBlock_Source_PlanLink.Text = this._dataItem.Appinfo.AppUrl;
                        this.AppUrl = this._dataItem.Appinfo.AppUrl;
                        this.JwTextBlock_Source_PlanAppName.Text = this._dataItem.Appinfo.AppName;
                        this.AppName = this._dataItem.Appinfo.AppName;
                    }
                }, this.StackPanel_Child);
                // The units are fetched on the pool thread so the query does not block the UI.
                // Each one is then added on the dispatcher.
                var models = BPlanCopy.GetGroupEdits(this.SourceAccountId, this.SourcePlanId);
                InvokeHelper.Invoke(() =>
                {
                    foreach (var model in models)
                    {
                        // Each group gets the plan's current account ids and name, its event
                        // hookups and the campaign type before group.SetValue(model) runs.
                        // TarAccountId here is whatever is set now, and SetPlanSate refreshes it
                        // later.
                        ModuleCopyGroup group = new ModuleCopyGroup();
                        group.SourceAccountId = this.SourceAccountId;
                        group.SourcePlanId = this.SourcePlanId;
                        group.SourcePlanName = this.SourcePlanName;
                        group.SourceGroupId = model.GroupId.GetValueOrDefault();
                        group.SourceGroupName = model.GroupName;
                        // Hooks the parent-sync rule: checking this group ticks the plan checkbox.
                        group.JwCheckBox_Group.Checked += JwCheckBox_Group_Checked;
                        group.TarAccountId = this.TarAccountId;
                        group.LinkChangedEvent += Group_LinkChanged;
                        group.zhlxEvent += Group_ZhlxChanged;
                        group._campaignType = _dataItem.CampaignType.ToInt(0);
                        model.Type = data.Subject.Value;
                        group.SetObjType(data.Subject.GetValueOrDefault());
                        group.SetValue(model);
                        this.StackPanel_Child.Children.Add(group);
                    }
                }, this.StackPanel_Child);

            }, nameof(SetValue));
        }

        /// <summary>
        /// 触发投放链接和落地页事件
        /// </summary>
        /// <param name="eMaterialType"></param>
        /// <param name="isCopy"></param>
        /// <param name="link"></param>
        private void Group_LinkChanged(EMaterialType eMaterialType, bool isCopy, string link)
        {
            // Relays a child's link change unchanged to this row's listeners.
            LinkChangedEvent?.Invoke(eMaterialType, isCopy, link);
        }

        private void Group_ZhlxChanged(EMaterialType eMaterialType, bool isCopy, KeyValueItem item)
        {
            // Relays a child's zhlx change unchanged to this row's listeners.
            zhlxEvent?.Invoke(eMaterialType, isCopy, item);
        }

        /// <summary>
        /// 子级的计划投放链接和落地页设置
        /// </summary>
        /// <param name="mType"></param>
        /// <param name="link"></param>
        public void SetLink(EMaterialType mType, string link)
        {
            foreach (var item in this.StackPanel_Child.Children)
            {
                var layerModule = item as ModuleCopyGroup;
                layerModule.SetLink(mType, link);
            }
        }

        /// <summary>
        /// Pushes a zhlx value down to every child group, together with the source plan's campaign
        /// type as an int (0 if it cannot be converted).
        /// </summary>
        public void SetZhlx(EMaterialType mType, KeyValueItem zhlx)
        {
            foreach (var item in this.StackPanel_Child.Children)
            {
                var layerModule = item as ModuleCopyGroup;
                layerModule.SetZhlx(mType, zhlx, this._dataItem.CampaignType.ToInt(0));
            }
        }

        /// <summary>
        /// Lets the popup's result filter run the same checks as direct GetValue calls.
        /// </summary>
        public override IResult ResultFilter()
        {
            return GetValue();
        }

        #region 返回源设置

        /// <summary>
        /// End dates before today become null. Today or later is kept. For example, with today as
        /// the 10th, an end on the 9th gives null and an end on the 10th is kept with its time.
        /// </summary>
        private DateTime? InitEnd(DateTime? end)
        {
            if (end == null || end.Value.Date < DateTime.Now.Date)
            {
                return null;
            }
            return end;
        }
        /// <summary>
        /// A past start is moved to today at midnight. A start today, with any time, or a later
        /// start is kept. A null start stays null.
        /// </summary>
        private DateTime? InitStart(DateTime? start)
        {
            if (start == null)
            {
                return null;
            }
            else if (start.Value.Date < DateTime.Now.Date)
            {
                return DateTime.Now.Date;
            }
            return start;
        }
        #endregion

        #region 修改使能
        /// <summary>
        /// Shows or hides all four edit buttons together. Hidden keeps their layout space, so the
        /// row does not shift when they toggle.
        /// </summary>
        private void SetButtonEditVisible(bool visible)
        {
            if (visible)
            {
                this.JwButton_Edit_Plan.Visibility = Visibility.Visible;
                this.JwButton_Edit_PlanApps.Visibility = Visibility.Visible;
                this.JwButton_Edit_PlanLink.Visibility = Visibility.Visible;
                this.JwButton_Edit_PlanAppName.Visibility = Visibility.Visible;
            }
            else
            {
                this.JwButton_Edit_Plan.Visibility = Visibility.Hidden;
                this.JwButton_Edit_PlanApps.Visibility = Visibility.Hidden;
                this.JwButton_Edit_PlanLink.Visibility = Visibility.Hidden;
                this.JwButton_Edit_PlanAppName.Visibility = Visibility.Hidden;
            }
        }
        #endregion

        /// <summary>
        /// 计划发布状态
        /// </summary>
        /// <param name="state"></param>
        /// <param name="des"></param>
        public void SetPublisState(ECopyLocalStatus state, string des = "")
        {
            InvokeHelper.BeginInvoke(() =>
            {
                string content = string.Empty;
                var foreground = new SolidColorBrush(Colors.Black);
                switch (state)
                {
                    case ECopyLocalStatus.Sucessed:
                        content = "计划已存在";
                        foreground = new SolidColorBrush(Colors.Green);
                        this.IsPublish = true;
                        des = "计划已存在，你可以勾选并选择发布方式";
                        this.JwCheckBox_Plan.IsEnabled = false;
                        this.SetButtonEditVisible(false);
                        break;
                    case ECopyLocalStatus.Warn:
                        this.IsPublish = true;
                        content = "可发布";
                        foreground = new SolidColorBrush(Colors.Black);
                        des = "【发布计划会创建同名计划，并创建同名单元，会加速投放启动进度】";
                        this.JwCheckBox_Plan.IsEnabled = false;
                        this.SetButtonEditVisible(false);
                        break;
                    case ECopyLocalStatus.Falied:
                        content = "失败";
                        foreground = new SolidColorBrush(Colors.Red);
                        break;
                    default:
                        content = "";
                        break;
                }
                this.JwTextBlock_Publish_Plan.Foreground = foreground;
                this.JwTextBlock_Publish_Plan.Text = content;
                this.JwTextBlock_Publish_Plan.Tag = state;
                this.JwTextBlock_Publish_Plan.ToolTip = des;
            }, this.JwTextBlock_Publish_Plan);
        }

        /// <summary>
        /// 计划的本地状态
        /// </summary>
        /// <param name="state"></param>
        /// <param name="des"></param>
        private void SetLocalState(ECopyLocalStatus state, string des)
        {
            InvokeHelper.BeginInvoke(() =>
            {
                switch (state)
                {
                    case ECopyLocalStatus.Sucessed:
                        des = "可以发布";
                        this.Image_State_Plan.Source = ModuleCopy.ImageFinishBrush;
                        this.Image_State_PlanApps.Source = ModuleCopy.ImageFinishBrush;
                        this.Image_State_PlanAppsOpenUrl.Source = ModuleCopy.ImageFinishBrush;
                        this.Image_State_PlanLink.Source = ModuleCopy.ImageFinishBrush;
                        this.Image_State_PlanAppName.Source = ModuleCopy.ImageFinishBrush;
                        break;
                    case ECopyLocalStatus.Warn:
                        this.Image_State_Plan.Source = ModuleCopy.ImageWarnBrush;
                        this.Image_State_PlanApps.Source = ModuleCopy.ImageWarnBrush;
                        this.Image_State_PlanAppsOpenUrl.Source = ModuleCopy.ImageWarnBrush;
                        this.Image_State_PlanLink.Source = ModuleCopy.ImageWarnBrush;
                        this.Image_State_PlanAppName.Source = ModuleCopy.ImageWarnBrush;
                        break;
                    case ECopyLocalStatus.Falied:
                        this.Image_State_Plan.Source = ModuleCopy.ImageErroBrush;
                        this.Image_State_PlanApps.Source = ModuleCopy.ImageErroBrush;
                        this.Image_State_PlanAppsOpenUrl.Source = ModuleCopy.ImageErroBrush;
                        this.Image_State_PlanLink.Source = ModuleCopy.ImageErroBrush;
                        this.Image_State_PlanAppName.Source = ModuleCopy.ImageErroBrush;
                        break;
                    default:
                        break;
                }
                this.Image_State_Plan.Visibility = Visibility.Visible;
                this.Image_State_PlanApps.Visibility = Visibility.Visible;
                this.Image_State_PlanLink.Visibility = Visibility.Visible;
                this.Image_State_PlanAppName.Visibility = Visibility.Visible;
                this.Image_State_PlanAppsOpenUrl.Visibility = Visibility.Visible;
                this.Image_State_Plan.Tag = state;
                this.Image_State_Plan.ToolTip = des;
            }, this.Image_State_Plan);
        }

        /// <summary>
        /// 更新附加设置
        /// </summary>
        public void UpdateApp()
        {
            if (this._dataItem.Subject == 3)
            {
                AppinfoType appInfo = BApp.GetAppinfoTypes(this.TarAccountId)?
                    .Find(dt => this.SourceAccountId != this.TarAccountId
                    ? dt.AppName == this._dataItem?.Appinfo?.AppName
                    : dt.ChannelId == this._dataItem?.Appinfo?.ChannelId);
                this.AppName = appInfo == null ? null : $"{appInfo?.AppName}-{appInfo?.ChannelId}";
                this.JwTextBlock_Target_PlanApps.Tag = appInfo;
            }
        }

        /// <summary>
        /// 更新目标计划
        /// </summary>
        /// <param name="_tarAccountId"></param>
        public void UpdateTargetPlan(long _tarAccountId)
        {
            this.TarAccountId = _tarAccountId;
            this.SetButtonEditVisible(true);
            ThreadPoolHelper.Work(() =>
            {
                ECopyLocalStatus state = ECopyLocalStatus.None;
                var item = BPlanCopy.GetPlanByName(_tarAccountId, this.SourcePlanName);
                InvokeHelper.Invoke(() =>
                {
                    this.JwTextBlock_TargetPlanName.Text = this.SourcePlanName;
                    // Branches on SourceSubject, which callers set, not on _dataItem.Subject. The
                    // subject-specific target rows are filled only when that property is set.
                    if (this.SourceSubject == 2)
                    {
                        this.JwTextBlock_Target_PlanLink.Text = this.AppUrl;
                        this.JwTextBlock_Target_PlanAppName.Text = this.AppName;
                    }
                    if (this.SourceSubject == 3)
                    {
                        this.JwTextBlock_Target_PlanApps.Text = this.AppName;
                        this.JwButtonSwitch_Target_OpenUrl.Visibility = Visibility.Visible;
                        this.JwButtonSwitch_Target_OpenUrl.IsChecked = this._dataItem?.Appinfo?.Openurl == "1";
                    }
                }, this.JwTextBlock_TargetPlanName);
                // TarPlanId is reset before the lookup result is applied, so a plan found for a
                // previous account or name does not remain.
                this.TarPlanId = 0;
                string des = string.Empty;
                state = ECopyLocalStatus.Sucessed;
                // A same-named plan gives TarPlanId from its PlanId column, converted with a 0
                // default, and state Warn. GetValue then succeeds without building a new plan.
                // With no match, TarPlanId stays 0 and the state is Sucessed, so GetValue builds a
                // new plan.
                if (item.Data != null)
                {
                    this.TarPlanId = ((string)item[Prilarix.Data.V3.BaiduFeed.Plan.PlanId]).ToLong(0);
                    state = ECopyLocalStatus.Warn;
                    des = "发布创建同名计划，创建项公用和同名单元，计划和单元如有重复，发布自动跳过";
                }
                // Runs after TarPlanId is final so each child looks up its unit under the right
                // target plan.
                this.SetPlanSate(this.TarPlanId);
                this.SetLocalState(state, des);
            }, nameof(UpdateTargetPlan));
        }

        /// <summary>
        /// Clears the target side before a new source plan is shown. It collapses four of the
        /// status images, and SetLocalState makes them visible again.
        /// </summary>
        private void DockInitTargetPlan()
        {
            this.JwTextBlock_TargetPlanName.Text = "";
            this.JwTextBlock_Target_PlanApps.Text = "";
            this.JwTextBlock_Target_PlanLink.Text = "";
            this.JwTextBlock_Target_PlanAppName.Text = "";
            this.JwTextBlock_Publish_Plan.Text = "";
            this.Image_State_Plan.Visibility = Visibility.Collapsed;
            this.Image_State_PlanApps.Visibility = Visibility.Collapsed;
            this.Image_State_PlanLink.Visibility = Visibility.Collapsed;
            this.Image_State_PlanAppName.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// 设置状态并更新子层端
        /// </summary>
        /// <param name="planId">计划id</param>
        private void SetPlanSate(long planId)
        {
            InvokeHelper.Invoke(() =>
            {
                foreach (var item in this.StackPanel_Child.Children)
                {
                    var module = item as ModuleCopyGroup;
                    module.TarAccountId = this.TarAccountId;
                    module.TarPlanId = planId;
                    module.UpdateTargetGroup(planId);
                }
            }, StackPanel_Child);
        }
    }
}
