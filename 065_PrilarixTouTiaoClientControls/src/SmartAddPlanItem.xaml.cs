/*
 * Drawer form for one plan in the smart-add flow. SetValue() fits the option lists to the rule in
 * ModuleSmartAddRule, SetValue(string) refills the controls from a stored or serialized plan, and
 * the submit handler gathers the controls back into a SmartAddPlanData. Submit checks the budget,
 * delivery-date and schedule modules in that order, builds the plan name from a template and may
 * save a template. It then adds or renames an entry in SmartAddPreviewItemData.PlanData, or hands
 * the serialized data to EditPreviewItemChanged. The flags IsEdit and IsSubmitEdit choose among
 * these paths, and ModuleSmartAddRule and mJwDrawer must be assigned before any handler runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Prilarix.Common;
using Prilarix.Common.Extensions;
using QuaveNor.Toutiao;
using Prilarix.TouTiao.Client.Controls.Interface;
using Prilarix.TouTiao.Client.Controls.Modules;
using Prilarix.TouTiao.Client.Controls.Models;

using EResultState = Prilarix.TouTiao.Client.Controls.Models.ResultState;
namespace Prilarix.TouTiao.Client.Controls
{
    /// <summary>
    /// SmartAddPlanItem.xaml 的交互逻辑
    /// </summary>
    public partial class SmartAddPlanItem : UserControlPopup, IResultFilter<string>
    {
        /// <summary>
        /// One instance per control, filled in place on every submit and then stored in PlanData or
        /// serialized. Fields that the current submit doesn't set keep what an earlier submit left,
        /// for example IsIntelligent outside Feeds, or AdjustCpa when the bid key isn't 1.
        /// </summary>
        private SmartAddPlanData SmartAddPlanData = new SmartAddPlanData();

        /// <summary>
        /// Name reported by GetValue. It stays "计划一" until a submit assigns it, and in edit mode a
        /// submit without the template box checked leaves it unchanged.
        /// </summary>
        private string PlanName = $"计划一";

        /// <summary>
        /// When true, SetValue(string) reads the plan from NewData, and submit forwards the result
        /// to EditPreviewItemChanged instead of changing PlanData.
        /// </summary>
        public bool IsSubmitEdit = false;
        /// <summary>
        /// Set by SetValue(string) once a plan is loaded. On submit it picks the rename-or-replace
        /// path keyed by oldPlanName instead of the first-time add.
        /// </summary>
        public bool IsEdit = false;
        /// <summary>
        /// Key of the loaded plan in PlanData, and the name passed to EditPreviewItemChanged.
        /// </summary>
        public string oldPlanName;

        /// <summary>
        /// Serialized SmartAddPlanData, read by SetValue(string) only when IsSubmitEdit is true, so
        /// it must be set before that call.
        /// </summary>
        public string NewData;

        public SmartAddPlanItem()
        {
            InitializeComponent();

            InitEvent();
        }

        #region Event

        private void InitEvent()
        {
            JwButton_Submit.Click += JwButton_Submit_Click;
            JwButton_Cancle.Click += JwButton_Cancle_Click;
            JwGroupBox_SmartBidType.SelectionChanged += JwGroupBox_SmartBidType_SelectionChanged;
            JwGroupBox_FlowControlMode.SelectionChanged += JwGroupBox_FlowControlMode_SelectionChanged;
        }

        private void JwButton_Cancle_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Cancel only closes the drawer and stores nothing; a failure while closing is
                // logged rather than thrown.
                mJwDrawer.Close();
            }
            catch (Exception ex)
            {
                Log.Error("关闭抽屉异常", ex);
            }
        }

        private void JwButton_Submit_Click(object sender, RoutedEventArgs e)
        {
            // IsIntelligent is read only for Feeds campaigns, which fits SetValue() hiding that
            // selector for Search.
            if (ModuleSmartAddRule.GroupType == ECampaignType.Feeds)
                SmartAddPlanData.IsIntelligent = JwGroupBox_IsIntelligent.GetSelectedKey<int>();

            SmartAddPlanData.GroupType = ModuleSmartAddRule.GroupType;

            SmartAddPlanData.SmartAddMarketingPurpose = ModuleSmartAddRule.SmartAddMarketingPurpose;
            SmartAddPlanData.SmartAddLanding = ModuleSmartAddRule.SmartAddLanding;

            SmartAddPlanData.SmartBidType =
                (EAutoBidType)JwGroupBox_SmartBidType.GetSelectedKey<int>();

            // Bid key 0 takes the speed from the flow selector. Any other key forces SlowDelivery,
            // and key 1 also hides that selector.
            if (JwGroupBox_SmartBidType.GetSelectedKey<int>() == 0)
                SmartAddPlanData.FlowControlMode =
                    (EGroupPutInSpeedType)JwGroupBox_FlowControlMode.GetSelectedKey<int>();
            else
                SmartAddPlanData.FlowControlMode = EGroupPutInSpeedType.SlowDelivery;

            // The first module whose result isn't Ok shows its first failure message and ends the
            // submit, so a budget error hides any date or schedule error. Fails is taken to hold
            // at least one entry.
            var modeBudget = ModuleBudget.GetValue();
            if (modeBudget.State != EResultState.Ok)
            {
                SetError(modeBudget.Fails[0].Message);
                return;
            }

            SmartAddPlanData.BudgetMode = modeBudget.Data.BudgetType;
            SmartAddPlanData.Budget = modeBudget.Data.Budget;

            var modeDeliveryDate = ModuleDeliveryDate.GetValue();
            if (modeDeliveryDate.State != EResultState.Ok)
            {
                SetError(modeDeliveryDate.Fails[0].Message);
                return;
            }

            SmartAddPlanData.StartTime = modeDeliveryDate.Data.StartDate;
            SmartAddPlanData.EndTime = modeDeliveryDate.Data.EndDate;
            SmartAddPlanData.ScheduleType = modeDeliveryDate.Data.scheduletype;

            var modeSchedule = ModuleScheduleSelect.GetValue();
            if (modeSchedule.State != EResultState.Ok)
            {
                SetError(modeSchedule.Fails[0].Message);
                return;
            }

            // A null Data or Schedule leaves ScheduleTime null, which SetValue(string) later
            // treats as no schedule to restore.
            SmartAddPlanData.ScheduleTime = modeSchedule.Data?.Schedule?.ToArray();

            // AdjustCpa is set only for bid key 1 and never cleared here.
            if (JwGroupBox_SmartBidType.GetSelectedKey<int>() == 1)
                SmartAddPlanData.AdjustCpa = 1;

            // Every step from name building on is guarded. Any exception is logged, and the drawer
            // stays open because Close is the last step.
            try
            {
                // The marketing purpose is read through
                // SmartAddPreviewItemData.ModuleSmartAddRule, not through this control's own
                // property.
                var planType = SmartAddPreviewItemData.ModuleSmartAddRule.SmartAddMarketingPurpose.GetAttachBinderData();
                var nowDate = DateTime.Now.ToString("yyyy.MM.dd");
                var NowTime = DateTime.Now.ToString("HH:mm");
                // Placeholders in the typed text are replaced. For example, "[计划类型]_[当前日期]"
                // becomes the plan type text, an underscore and the date in yyyy.MM.dd form.
                var planName =
                    AddName_PlanName.GetText().Replace("[计划类型]", planType)
                        .Replace("[当前日期]", nowDate).Replace("[当前时间]", NowTime);
                // Empty text after replacement falls back to type_date_time, with the time as
                // HH:mm. Both branches leave the local planName equal to TemplateName.
                if (string.IsNullOrEmpty(planName))
                    SmartAddPlanData.TemplateName = planName = $"{planType}_{nowDate}_{NowTime}";
                else
                    SmartAddPlanData.TemplateName = planName;

                // Saving a template adds a tracking click and stores a snapshot serialized at this
                // moment. It also updates PlanName, even in edit mode.
                if (JwCheckBox_Temp.IsChecked == true)
                {
                    TrackingManager.ClickAsync(ETrackCode.SmartAdd, 1003000L,
                        "点击保存模版");
                    SmartAddManager.SaveSmartAddTemp(EDistributionLevel.Plan, SmartAddPlanData.SerializeObject(),
                        SmartAddPlanData.TemplateName);
                    PlanName = SmartAddPlanData.TemplateName;
                }
                else
                {
                    // In edit mode without a template, PlanName keeps its previous value.
                    if (IsEdit == false)
                        PlanName = SmartAddPlanData.TemplateName;
                }

                //判断是否为编辑内容
                if (IsSubmitEdit == false)
                {
                    //如果是已经创建的计划则显示已编辑计划
                    if (IsEdit == true)
                    {
                        // A rename checks for a clash first so that Add cannot throw. Add runs
                        // before Remove, and nothing changes if the new name is taken.
                        if (planName != oldPlanName)
                        {
                            if (SmartAddPreviewItemData.PlanData.ContainsKey(planName))
                            {
                                SetError($"计划定向名称重复");
                                return;
                            }

                            SmartAddPreviewItemData.PlanData.Add(planName, SmartAddPlanData);
                            SmartAddPreviewItemData.PlanData.Remove(oldPlanName);
                            SmartAddPreviewItemData.SmartAddPreviewItem.PlanItemNameChanged();
                        }
                        else
                        {
                            // Same name: the entry is overwritten in place and no name-change
                            // notification is sent.
                            SmartAddPreviewItemData.PlanData[oldPlanName] = SmartAddPlanData;
                        }

                        TrackingManager.ClickAsync(ETrackCode.SmartAdd, 1007001L,
                            "点击已编辑计划编辑内容提交按钮");
                    }
                    else
                    {
                        //如果是第一次创建
                        if (SmartAddPreviewItemData.PlanData.ContainsKey(PlanName))
                        {
                            SetError($"计划定向名称重复");
                            return;
                        }

                        // A first-time add is keyed by PlanName, which equals planName here
                        // because IsEdit is false.
                        SmartAddPreviewItemData.PlanData.Add(PlanName, SmartAddPlanData);
                        SmartAddPreviewItemData.SmartAddPreviewItem.PlanItemNameChanged();
                    }
                }
                else
                {
                    //如果是第二次编辑
                    SmartAddPreviewItemData.SmartAddPreviewItem.EditPreviewItemChanged(ModuleSmartAddRule.AccountId,
                        oldPlanName,
                        SmartAddPlanData.SerializeObject(), EDistributionLevel.Plan);
                }

                // Reached only when every step above succeeded; the early error returns keep the
                // drawer open with the message shown.
                mJwDrawer.Close();
            }
            catch (Exception ex)
            {
                Log.Error("计划设置提交失败", ex);
            }
        }

        private void JwGroupBox_SmartBidType_SelectionChanged(
            object sender, SelectionChangedEventArgs e)
        {
            // Key 1 hides the speed selector and locks budget mode; any other key restores both.
            if (JwGroupBox_SmartBidType.GetSelectedKey<int>() == 1)
            {
                JwGroupBox_FlowControlMode.Visibility = Visibility.Collapsed;
                //竞赛计划上提示不可修改
                this.ModuleBudget.JwGroupBox_BudgetMode.IsEnabled = false;
            }
            else
            {
                JwGroupBox_FlowControlMode.Visibility = Visibility.Visible;
                this.ModuleBudget.JwGroupBox_BudgetMode.IsEnabled = true;
            }
        }

        /// <summary>
        /// Empty handler, because the speed value is read only at submit time.
        /// </summary>
        private void JwGroupBox_FlowControlMode_SelectionChanged(
            object sender, SelectionChangedEventArgs e)
        {
        }
        #endregion
        
        /// <summary>
        /// result
        /// </summary>
        public Result<string> Result { get; private set; } = new Result<string>();

        public Result<string> GetValue()
        {
            // Wraps PlanName through Result.Success on the Result property's instance; nothing is
            // checked here.
            return Result.Success(PlanName);
        }

        public override IResult ResultFilter()
        {
            // Filtering hands back GetValue, so the popup's result is the plan name.
            return GetValue();
        }

        public void SetValue(string data)
        {
            // A null or empty name does nothing and leaves IsEdit and oldPlanName as they were.
            if (string.IsNullOrEmpty(data)) return;

            if (IsSubmitEdit == true)
            {
                // The plan comes from NewData, not from data, which serves only as the shown and
                // stored name.
                var planData = NewData.Deserialize<SmartAddPlanData>();
                
                if (ModuleSmartAddRule.GroupType == ECampaignType.Feeds)
                {
                    JwGroupBox_IsIntelligent.Visibility = Visibility.Visible;
                    JwGroupBox_IsIntelligent.SetSelectedByKey(planData.IsIntelligent);
                }

                JwGroupBox_SmartBidType.SetSelectedByKey((int)planData.SmartBidType);

                // A null flow mode keeps the selector's current choice.
                if (planData.FlowControlMode != null)
                    JwGroupBox_FlowControlMode.SetSelectedByKey((int)planData.FlowControlMode);

                ModelBudgetType modelBudgetType = new ModelBudgetType();
                modelBudgetType.Budget = (double)planData.Budget;
                modelBudgetType.BudgetType = planData.BudgetMode;
                ModuleBudget.SetValue(modelBudgetType);

                ModelDeliveryDate modelDeliveryDate = new ModelDeliveryDate();
                modelDeliveryDate.StartDate = planData.StartTime;
                modelDeliveryDate.EndDate = planData.EndTime;
                modelDeliveryDate.scheduletype = (EGroupPutInTimeType)planData.ScheduleType;
                ModuleDeliveryDate.IsEnabled = true;
                ModuleDeliveryDate.SetValue(modelDeliveryDate);

                // Without a stored schedule, the schedule module keeps whatever it already shows.
                if (planData.ScheduleTime != null)
                {
                    ModuleScheduleValue modeulScheduleValue = new ModuleScheduleValue()
                    {
                        Schedule = planData.ScheduleTime?.ToList()
                    };
                    ModuleScheduleSelect.SetValue(modeulScheduleValue);
                }

                AddName_PlanName.DefaultText = data;

                oldPlanName = data;
               
                IsEdit = true;
            }
            else
            {
                // An unknown name loads nothing and leaves IsEdit unchanged, so a later submit
                // takes the first-time add path if IsEdit was false.
                if (
                    SmartAddPreviewItemData.PlanData
                        .TryGetValue(data, out var planData))
                {
                    // This branch repeats the NewData branch field for field; only the source of
                    // planData differs.
                    if (ModuleSmartAddRule.GroupType == ECampaignType.Feeds)
                    {
                        JwGroupBox_IsIntelligent.Visibility = Visibility.Visible;
                        JwGroupBox_IsIntelligent.SetSelectedByKey(planData.IsIntelligent);
                    }

                    JwGroupBox_SmartBidType.SetSelectedByKey((int)planData.SmartBidType);

                    if (planData.FlowControlMode != null)
                        JwGroupBox_FlowControlMode.SetSelectedByKey((int)planData.FlowControlMode);

                    ModelBudgetType modelBudgetType = new ModelBudgetType();
                    modelBudgetType.Budget = (double)planData.Budget;
                    modelBudgetType.BudgetType = planData.BudgetMode;
                    ModuleBudget.SetValue(modelBudgetType);

                    ModelDeliveryDate modelDeliveryDate = new ModelDeliveryDate();
                    modelDeliveryDate.StartDate = planData.StartTime;
                    modelDeliveryDate.EndDate = planData.EndTime;
                    modelDeliveryDate.scheduletype = (EGroupPutInTimeType)planData.ScheduleType;
                    ModuleDeliveryDate.IsEnabled = true;
                    ModuleDeliveryDate.SetValue(modelDeliveryDate);

                    if (planData.ScheduleTime != null)
                    {
                        ModuleScheduleValue modeulScheduleValue = new ModuleScheduleValue()
                        {
                            Schedule = planData.ScheduleTime?.ToList()
                        };
                        ModuleScheduleSelect.SetValue(modeulScheduleValue);
                    }

                    AddName_PlanName.DefaultText = data;

                    oldPlanName = data;

                    IsEdit = true;
                }
            }
        }

        public void SetValue()
        {
            // The three purpose blocks test different values of one enum, so at most one of them
            // applies. ItemsText takes comma-separated option labels.
            if (ModuleSmartAddRule.SmartAddMarketingPurpose == EMarketingPurpose.ProductSales)
            {
                //商品营销时，投放速度按照单元类型进行隐藏
                //周期匀速，尽可能在当天投完活动预算，
                //如果超投并未产生任何实际成本则将资金归还至账户余额；否则继续投放直到活动时间结束，超投无法归还
                //均衡投放，投放进度不受转化成本控制影响，同时兼顾前后半天效果
                if (ModuleSmartAddRule.GroupType == ECampaignType.Search)
                {
                    //搜索时只有常规
                    JwGroupBox_FlowControlMode.ItemsText = $"常规投放";
                }
                else
                {
                    JwGroupBox_FlowControlMode.ItemsText =
                        $"均衡投放,周期匀速,尽可能在当天投完活动预算";
                }
            }

            //游戏推广时，双向匀速、均衡投放、周期匀速可以置灰
            if (ModuleSmartAddRule.SmartAddMarketingPurpose == EMarketingPurpose.GameOrder)
            {
                JwGroupBox_FlowControlMode.ItemsText =
                    $"常规投放";
            }

            //店铺推广，【投放速度】的“均衡投放”置灰，常规投放选中
            if (ModuleSmartAddRule.SmartAddMarketingPurpose == EMarketingPurpose.Shop)
            {
                if (ModuleSmartAddRule.GroupType == ECampaignType.Search)
                {
                    //搜索时只有常规
                    JwGroupBox_FlowControlMode.ItemsText = $"常规投放";
                }
                else
                {
                    // For Shop, landings other than Android, IOS and OpenPage keep the selector's
                    // current items.
                    if (ModuleSmartAddRule.SmartAddLanding == ESmartddLanding.Android ||
                        ModuleSmartAddRule.SmartAddLanding == ESmartddLanding.IOS ||
                        ModuleSmartAddRule.SmartAddLanding == ESmartddLanding.OpenPage)
                    {
                        JwGroupBox_FlowControlMode.ItemsText =
                            $"常规投放,双向匀速";
                    }
                }

                // Shop plans offer only the non-CPA bid option.
                JwGroupBox_SmartBidType.ItemsText = $"不使用CPA管理";
            }

            // The budget options and the budget module's purpose-specific view are set for every
            // purpose.
            ModuleBudget.JwGroupBox_BudgetMode.ItemsText = $"日预算,总预算";
            //根据 【营销目标】 下发的 产品推广不展示开关
            ModuleBudget.MarketingMode(ModuleSmartAddRule.SmartAddMarketingPurpose);

            JwGroupBox_IsIntelligent.Visibility = ModuleSmartAddRule.GroupType == ECampaignType.Search
                ? Visibility.Collapsed
                : Visibility.Visible;
        }

        public void SetError(string error)
        {
            // Nothing in this class hides the label again, so the last message stays visible.
            JwLabel_Error.Visibility = Visibility.Visible;
            JwLabel_Error.Content = error;
        }

        public void SetModuleDeliveryModeType()
        {
            if (ModuleSmartAddRule.SmartAddMarketingPurpose == EMarketingPurpose.ProductSales)
            {
                if (ModuleSmartAddRule.GroupType == ECampaignType.Search)
                {
                    JwGroupBox_FlowControlMode.ItemsText = $"常规投放";
                }
                else
                {
                    JwGroupBox_FlowControlMode.ItemsText =
                        $"均衡投放,周期匀速,尽可能在当天投完活动预算";
                }
            }

            // For GameOrder, the next block replaces whatever this block sets, and it also covers
            // Search.
            if (ModuleSmartAddRule.SmartAddMarketingPurpose == EMarketingPurpose.GameOrder)
            {
                if (ModuleSmartAddRule.GroupType == ECampaignType.Search)
                {
                    JwGroupBox_FlowControlMode.ItemsText = $"常规投放";
                }
                else
                {
                    JwGroupBox_FlowControlMode.ItemsText =
                        $"均衡投放,周期匀速,尽可能在当天投完活动预算";
                }
            }

            if (ModuleSmartAddRule.SmartAddMarketingPurpose == EMarketingPurpose.GameOrder)
            {
                if (ModuleSmartAddRule.GroupType == ECampaignType.Search)
                {
                    JwGroupBox_FlowControlMode.ItemsText = $"常规投放";
                    return;
                }

                // Landings other than Android, IOS and OpenPage keep the text set by the previous
                // block.
                switch (ModuleSmartAddRule.SmartAddLanding)
                {
                    case ESmartddLanding.Android:
                    case ESmartddLanding.IOS:
                        JwGroupBox_FlowControlMode.ItemsText =
                            $"均衡投放,周期匀速,尽可能在当天投完活动预算";
                        break;
                    case ESmartddLanding.OpenPage:
                        JwGroupBox_FlowControlMode.ItemsText =
                            $"均衡投放,周期匀速,尽可能在当天投完活动预算,尽可能投满,尽快跑量,双向匀速";
                        break;
                }
            }
        }

        /// <summary>
        /// Rule source for every branch. It must be set before SetValue() or submit because it is
        /// used without a null check.
        /// </summary>
        public ModuleSmartAddRule ModuleSmartAddRule { get; set; }
        /// <summary>
        /// Drawer hosting this control; Close is called on cancel and after a successful submit.
        /// </summary>
        public Prilarix.Control.JwDrawer mJwDrawer { get; set; }
    }
}
