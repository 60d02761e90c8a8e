/*
 * A popup control that shows one source plan being copied to a target account, with one
 * ModuleCopyGroup row per ad group of that plan. SetValue stores the source plan. It then clears
 * the row panel on the UI thread, queries the source groups on a pool thread, and builds the rows
 * back on the UI thread. UpdateTargetPlan looks for a plan with the same name in the target
 * account, picks a status, pushes the resulting target plan id to every row, and shows a status
 * icon. GetValue later reads that icon's Tag to decide whether the plan passes. The plan checkbox
 * cascades to all rows, while checking a row re-checks the plan without cascading back.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Prilarix.Control;
using Prilarix.Common;

using QuaveNor.Feed.Kuaishou.Model;
using QuaveNor.Feed.Kuaishou;

using Prilarix.Data.V3;
using static Prilarix.Data.V3.KuaiShou;
// The plan copy's notices (JwMessageBox).
using Dialog = Prilarix.Control.JwMessageBox;


namespace Prilarix.KuaiShou.Client.Controls
{
    /// <summary>
    /// 计划的展示模块
    /// </summary>
    public partial class ModuleCopyPlan : UserControlPopup
        , IResultFilter<PlanEdit>
    {
        /// <summary>
        /// Both events are re-raised unchanged from the child group rows, so listeners subscribe
        /// here rather than to each row.
        /// </summary>
        public event Action<string> ApplyGroupLinkUrlEvent;
        public event Action<MAppItem> ApplyGroupAppEvent;
      

        public ModuleCopyPlan()
        {
            // Result must exist before SetValue runs, because SetValue writes the source plan into
            // Result.Data.
            Result = new Result<PlanEdit>();
            InitializeComponent();
            this.JwButton_Edit_Plan.Click += JwButton_Edit_Plan_Click;
            this.Expander_Plan.Expanded += Expander_Plan_ExpandChange;
            this.Expander_Plan.Collapsed += Expander_Plan_ExpandChange;
            this.JwCheckBox_Plan.Unchecked += JwCheckBox_CheckChanged;
            this.JwCheckBox_Plan.Checked += JwCheckBox_CheckChanged;
            // The plan starts as selected for publishing, matching a checkbox that has not yet
            // been unchecked.
            this.IsPublishChecked = true;
        }

        /// <summary>
        /// 发布复选框被选中
        /// </summary>
        private void JwCheckBox_CheckChanged(object sender, System.Windows.RoutedEventArgs e)
        {
            // An indeterminate (null) checkbox counts as unchecked.
            var v = this.JwCheckBox_Plan.IsChecked.GetValueOrDefault();
            this.IsPublishChecked = v;
            // IsPublishChecked is still updated before this return. Only the cascade to the rows
            // and the icon and button changes are skipped while a row is re-checking the plan.
            if (isPublisChanging) return;
            // Each child is a ModuleCopyGroup added in SetValue, so checking the plan checks every
            // row and unchecking it unchecks every row.
            foreach (var item in this.StackPanel_Child.Children)
            {
                ((item as ModuleCopyGroup).JwCheckBox_Group).IsChecked = v; ;
            }
            var visibility = System.Windows.Visibility.Visible;
            if (!v)
            {
                visibility = System.Windows.Visibility.Hidden;
            }
            this.Image_State_Plan.Visibility = visibility;
            // The rename button is visible only while the plan is selected.
            ShowTargetEdit(v);
        }

        /// <summary>
        /// 设置广告组复选框的选中状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void EventGroupCheckChanged(object sender, System.Windows.RoutedEventArgs e)
        {
            // This handler is attached only to the rows' Checked event, so checking any row forces
            // the plan on. Unchecking a row leaves the plan unchanged. The flag stops that forced
            // check from cascading to the other rows.
            if (!this.JwCheckBox_Plan.IsChecked.GetValueOrDefault())
            {
                isPublisChanging = true;
                this.JwCheckBox_Plan.IsChecked = true;
                isPublisChanging = false;
            }
        }

        #region 参数

        /// <summary>
        /// 是否正在由广告组设置发布复选框
        /// </summary>
        private bool isPublisChanging;

        /// <summary>
        /// 源计划数据
        /// </summary>
        private PlanEdit SourcePlanData;

        /// <summary>
        /// 源账户Id
        /// </summary>
        public long SourceAccountId { get; set; }

        /// <summary>
        /// 目标账户Id
        /// </summary>
        public long TarAccountId { get; set; }

        /// <summary>
        /// 源计划Id
        /// </summary>
        public long SourcePlanId { get; set; }

        /// <summary>
        /// 源账户计划名称
        /// </summary>
        public string SourcePlanName { get; set; }

        /// <summary>
        ///是否固定发布
        /// </summary>
        public bool IsPublish { get; set; }

        /// <summary>
        ///是否发布复选框选中
        /// </summary>
        public bool IsPublishChecked { get; set; }

        /// <summary>
        /// 目标账户计划Id
        /// </summary>
        public long TarPlanId { get; set; }
        #endregion

        #region 事件

        /// <summary>
        /// The row panel is collapsed while the expander reports expanded, and shown otherwise.
        /// </summary>
        private void Expander_Plan_ExpandChange(object sender, System.Windows.RoutedEventArgs e)
        {
            if (this.Expander_Plan.IsExpanded)
            {
                this.StackPanel_Child.Visibility = System.Windows.Visibility.Collapsed;
            }
            else
            {
                this.StackPanel_Child.Visibility = System.Windows.Visibility.Visible;
            }
        }

        /// <summary>
        /// A target account id of 0 or less means no target has been chosen, so the rename popup is
        /// refused.
        /// </summary>
        private void JwButton_Edit_Plan_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            //目标账户校验
            if (this.TarAccountId <= 0)
            {
                Dialog.Show(Ux.Get(17006), Ux.Get(4964));
                return;
            }
            var model = new ModuleName();
            model.SetValue(this.SourcePlanName);
            if (ShellWindow.PopupShowDialog(Ux.Get(18202), model, System.Windows.Window.GetWindow(this)))
            {
                // The new name replaces SourcePlanName, which UpdateTargetPlan uses both as the
                // lookup key and as the target name text. The source name text block is left as it
                // was.
                this.SourcePlanName = model.GetValue().Data;
                // The target lookup is rerun so the new name is checked against the target
                // account.
                this.UpdateTargetPlan(TarAccountId);
            }
        }
        #endregion
        /// <summary>
        /// The same Result instance is returned by every Success and Fail call.
        /// </summary>
        public Result<PlanEdit> Result { get; private set; }

        /// <summary>
        /// 获取校验数据
        /// </summary>
        public Result<PlanEdit> GetValue()
        {
            // When the target account already has a matching plan, success is returned with no
            // plan data, so no new plan is built.
            if (TarPlanId > 0)
            {
                return this.Result.Success(null);
            }
            string planName = string.Empty;
            string erroMsg = string.Empty;
            // The controls are read on the UI thread, and the captured strings carry the values
            // back out.
            InvokeHelper.Invoke(this.JwTextBlock_TargetPlanName, () =>
            {
                planName = this.JwTextBlock_TargetPlanName.Text.Trim();
                // The Tag is the status that SetPublishState stores. A missing or non-numeric Tag
                // falls back to the converter default of 0. Any status other than Sucessed or Warn
                // is reported as an error.
                var status = (ECopyLocalStatus)MyConvert.ToInt(this.Image_State_Plan.Tag, 0);
                if ((status != ECopyLocalStatus.Sucessed) && (status != ECopyLocalStatus.Warn))
                {
                    erroMsg = $"计划【{planName}】存在错误,{this.JwTextBlock_TargetPlanName.ToolTip?.ToString()}";
                }
            }, "", 0);

            if (!string.IsNullOrEmpty(erroMsg))
            {
                return this.Result.Fail(erroMsg);
            }

            // The new plan keeps the source plan's type and budgets under the target name. PlanId
            // is TarPlanId, which is 0 at this point.
            var newData = new PlanEdit
            {
                AccountId = this.TarAccountId,
                PlanId = this.TarPlanId,
                PlanName = planName,
                PlanType = this.SourcePlanData.PlanType,
                DayBudget = this.SourcePlanData.DayBudget,
                DayBudgetSchedule = this.SourcePlanData.DayBudgetSchedule,
            };
            return this.Result.Success(newData);
        }

        /// <summary>
        /// 计划赋值
        /// </summary>
        /// <param name="data">计划的数据</param>
        public void SetValue(PlanEdit data)
        {
            // SourceAccountId, SourcePlanId and SourcePlanName should be set before this call,
            // because the group query and the new rows read them.
            this.SourcePlanData = data;

            // The rename button stays hidden until a target account is applied.
            this.ShowTargetEdit(false);

            // Result.Data holds the source plan until GetValue replaces it with a result.
            this.Result.Data = data;
            this.JwTextBlock_SourcePlanName.Text = this.SourcePlanData.PlanName;
            ThreadHelper.Pool(() => //异步执行
           {
               InvokeHelper.Invoke(this.StackPanel_Child, () =>
               {
                   // Clearing the rows first lets a repeated SetValue rebuild the list without
                   // duplicates. The target name, status text and icon are reset at the same time.
                   this.StackPanel_Child.Children.Clear();
                   ClearTargetPlan();  //清空目标计划信息
               }, "", 0);
               //查询广告组列表
               var groups = DataCore.Data.Kuaishou.QueryGroupEdit(this.SourceAccountId, SourcePlanId);
               InvokeHelper.Invoke(this.StackPanel_Child, () =>
               {
                   foreach (var group in groups)
                   {
                       var copyModuleGroup = new ModuleCopyGroup();
                       copyModuleGroup.SourceAccountId = this.SourceAccountId;
                       copyModuleGroup.SourcePlanId = this.SourcePlanId;
                       copyModuleGroup.SourcePlanName = this.SourcePlanName;
                       // A missing source plan type is passed to the rows as the type's default
                       // value.
                       copyModuleGroup.SourcePlanType = this.SourcePlanData.PlanType.GetValueOrDefault();
                       copyModuleGroup.SourceGroupId = group.GroupId.GetValueOrDefault();
                       copyModuleGroup.SourceGroupName = group.GroupName;

                       copyModuleGroup.JwCheckBox_Group.Checked += EventGroupCheckChanged;
                       copyModuleGroup.ApplyGroupLinkUrlEvent += callApplyGroupLinkUrlEvent;
                       copyModuleGroup.ApplyGroupAppEvent += callApplyGroupAppEvent;

                       //目标参数赋值
                       copyModuleGroup.TarAccountId = this.TarAccountId;
                       //赋值
                       copyModuleGroup.SetValue(group);
                       //添加到容器列表
                       this.StackPanel_Child.Children.Add(copyModuleGroup);
                   }
               }, "", 0);
           }, Ux.Get(18218));
        }

        private void callApplyGroupAppEvent(MAppItem item)
        {
            this.ApplyGroupAppEvent?.Invoke(item);
        }

        private void callApplyGroupLinkUrlEvent(string linkUrl)
        {
            this.ApplyGroupLinkUrlEvent?.Invoke(linkUrl);
        }

        /// <summary>
        /// Popup validation goes through the same checks as a direct GetValue call.
        /// </summary>
        public override IResult ResultFilter()
        {
            return GetValue();
        }

        #region 目标计划信息
        /// <summary>
        /// 获取该账户下相同计划类型和名称的计划并更新
        /// </summary>
        public void UpdateTargetPlan(long _tarAccountId)
        {
            // The target account is stored before the background work, so GetValue and the rename
            // button see it at once.
            this.TarAccountId = _tarAccountId;
            var tarPlan = this.Result.Data;
            this.ShowTargetEdit(true);
            ThreadPoolHelper.Work(() =>
            {
                ECopyLocalStatus status = ECopyLocalStatus.None;

                //查询计划
                var datas = DataCore.Data.Kuaishou.QueryPlanEdit(_tarAccountId, this.SourcePlanName);
                InvokeHelper.Invoke(this.JwTextBlock_TargetPlanName, () => { this.JwTextBlock_TargetPlanName.Text = this.SourcePlanName; }, "", 0);
                // TarPlanId is reset on the worker thread, so a stale id from an earlier target
                // does not survive a lookup that finds nothing.
                this.TarPlanId = 0;
                var des = string.Empty;
                // Only the first plan with that name is used. For example, a source type of 2 and
                // a matching plan of type 2 gives Warn and reuses that plan's id. A different type
                // gives Falied. No match gives Sucessed with TarPlanId left at 0.
                if ((datas != null) && (datas.Count() > 0))
                {
                    var first = datas.First();
                    this.TarPlanId = (long)first[Prilarix.Data.V3.KuaiShou.Plan.PlanId];
                    //继续判断需要创建的计划类型不同
                    if ((int)first[Prilarix.Data.V3.KuaiShou.Plan.PlanType] == this.SourcePlanData.PlanType.Value)
                    {
                        status = ECopyLocalStatus.Warn;
                        des = Ux.Get(1598170);
                    }
                    else
                    {
                        status = ECopyLocalStatus.Falied;
                        des = Ux.Get(1598204);
                    }
                }
                else
                {
                    status = ECopyLocalStatus.Sucessed;
                }
                //重置其它广告组
                this.UpdateTargetGroups(this.TarPlanId);

                SetPublishState(status, des);
                return;
            }, Ux.Get(18268));
        }

        private void ClearTargetPlan()
        {
            this.JwTextBlock_TargetPlanName.Text = "";
            this.JwTextBlock_Publish_Plan.Text = "";
            this.Image_State_Plan.Visibility = System.Windows.Visibility.Hidden;
        }

        private void ShowTargetEdit(bool visiable)
        {
            var visibility = visiable ? System.Windows.Visibility.Visible : System.Windows.Visibility.Hidden;
            this.JwButton_Edit_Plan.Visibility = visibility;
        }


        /// <summary>
        /// 设置发布状态
        /// </summary>
        /// <param name="state"></param>
        public void SetPublisState(ECopyLocalStatus state
            , string des = "")
        {
            // For Sucessed and Warn, this fixes IsPublish to true, locks the plan checkbox and
            // hides the rename button. It also replaces the caller's description. For Falied the
            // caller's description is kept, and any other state clears the text.
            InvokeHelper.BeginInvoke(JwTextBlock_Publish_Plan, () =>
            {
                string content = string.Empty;
                var foreBrush = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Black);
                switch (state)
                {
                    case ECopyLocalStatus.Sucessed:
                        content = Ux.Get(1598066);
                        foreBrush = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Green);
                        IsPublish = true;
                        des = Ux.Get(1598076);
                        this.JwCheckBox_Plan.IsEnabled = false;
                        ShowTargetEdit(false);
                        break;
                    case ECopyLocalStatus.Warn:
                        IsPublish = true;
                        content = Ux.Get(1598090);
                        foreBrush = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Black);
                        des = Ux.Get(1598100);
                        this.JwCheckBox_Plan.IsEnabled = false;
                        ShowTargetEdit(false);
                        break;
                    case ECopyLocalStatus.Falied:
                        content = Ux.Get(1598122);
                        foreBrush = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Red);
                        break;
                    default:
                        content = "";
                        break;
                }
                this.JwTextBlock_Publish_Plan.Foreground = foreBrush;
                this.JwTextBlock_Publish_Plan.Text = content;
                // The state is kept in the Tag next to the displayed text.
                this.JwTextBlock_Publish_Plan.Tag = state;
                this.JwTextBlock_Publish_Plan.ToolTip = des;
            }, "");
        }

        /// <summary>
        /// 设置发布状态
        /// </summary>
        private void SetPublishState(
            ECopyLocalStatus status
            , string des)
        {
            //图片
            void ImageControl()
            {
                // Only Sucessed overrides the description. A state outside the three cases leaves
                // the previous image in place but still shows the icon.
                switch (status)
                {
                    case ECopyLocalStatus.Sucessed:
                        des = Ux.Get(16844);
                        this.Image_State_Plan.Source = ModuleCopy.ImageFinishBrush;
                        break;
                    case ECopyLocalStatus.Warn:
                        this.Image_State_Plan.Source = ModuleCopy.ImageWarnBrush;
                        break;
                    case ECopyLocalStatus.Falied:
                        this.Image_State_Plan.Source = ModuleCopy.ImageErroBrush;
                        break;
                }
                this.Image_State_Plan.Visibility = System.Windows.Visibility.Visible;
                // GetValue reads this Tag to decide whether the plan passes validation.
                this.Image_State_Plan.Tag = status;
                this.Image_State_Plan.ToolTip = des;
            }

            // The icon update is queued on the UI thread rather than awaited, so the worker thread
            // returns right away.
            InvokeHelper.BeginInvoke(this.Image_State_Plan, ImageControl, "");
        }

        /// <summary>
        /// 设置其它的计划的广告组状态
        /// </summary>
        /// <param name="planId"></param>
        private void UpdateTargetGroups(long planId)
        {
            InvokeHelper.Invoke(this.StackPanel_Child, () =>
            {
                // Each row gets the current target account and plan id. UpdateTargetGroup then
                // re-evaluates that row against the plan.
                foreach (ModuleCopyGroup source in this.StackPanel_Child.Children)
                {
                    source.TarAccountId = this.TarAccountId;
                    source.TarPlanId = planId;
                    source.UpdateTargetGroup(planId);
                }
            }, "", 0);

        }
        #endregion
    }
}
