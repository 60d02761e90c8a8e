/*
 * Builds a popup form that turns user input into one or more BatchAddRuleStrategyGridItem entries.
 * In add mode it takes a count of names, either from a template or typed one by one, with matching
 * links; in edit mode it takes one existing item loaded by SetValue. The mOptTarget field, set
 * through SetOptTarget, decides which bid panel, charge type and delivery texts
 * JwGroupBox_OptimizeTarget_Selected shows, and GetValue reads the same field later to build the
 * bid settings. GetValue checks names, links, budget and schedule in that order, stops at the
 * first failure, and otherwise copies one shared set of settings onto one item per name.
 */
using Prilarix.Common;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Common;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Feed.Lanmenia.Model;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using EResultState = Prilarix.HuiChuan.Client.Controls.ResultState;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// BatchAddStrategy.xaml 的交互逻辑
    /// </summary>
    public partial class BatchAddStrategy : UserControlPopup, IResultFilter<List<BatchAddRuleStrategyGridItem>>
    {
        public BatchAddStrategy()
        {
            InitializeComponent();
            // The number box drives the length of both the custom-name list and the link list, so
            // their entry counts stay equal for the check in GetValue.
            TextBox_Number.ValueChanged += onTextBox_Number_ValueChanged;
            JwGroupBox_NameType.Selected += JwGroupBox_NameType_Selected;
            JwGroupBox_OptimizeTarget.Selected += JwGroupBox_OptimizeTarget_Selected;
            // Checked and Unchecked go to one handler, which reads IsChecked itself, so both
            // directions of the toggle update the bid box.
            JwButtonSwitch_SkipFirstStage.Checked += JwButtonSwitch_SkipFirstStage_Checked;
            JwButtonSwitch_SkipFirstStage.Unchecked += JwButtonSwitch_SkipFirstStage_Checked;

            // Starts the form with a schedule from now to the open-ended ALL_TIME_V2 end and an
            // automatic budget, so a plain add needs no schedule or budget input.
            UpdateSchedules_Schedule.SetValue(new ModuleScheduleValue() { BeginDate = DateTime.Now, EndDate = ModuleSchedule.ALL_TIME_V2 });
            UpdateBid_Budget.SetValue(new MEditPriceItem() { Type = EEditPriceType.Auto });
        }

        /// <summary>
        /// Last value read from the number box; it starts at 1 to match a single initial list
        /// entry.
        /// </summary>
        private int GetCount { get; set; } = 1;
        /// <summary>
        /// 目标
        /// </summary>
        public EObjectiveType mObjectiveType { get; set; } = EObjectiveType.SITE;
        /// <summary>
        /// 下级受众
        /// </summary>
        public EOptTarget mOptTarget = EOptTarget.SMARTTARGET;

        /// <summary>
        /// Call this before showing the form: the stored target is what the optimize-target handler
        /// and GetValue read, not the group box selection.
        /// </summary>
        public void SetOptTarget(EObjectiveType _mObjectiveType,EOptTarget _mOptTarget)
        {
            mObjectiveType = _mObjectiveType;
            mOptTarget = _mOptTarget;
            // Only the SITE objective keeps the link group box visible.
            if(mObjectiveType as EObjectiveType? != EObjectiveType.SITE)
            {
                JwGroupBox_Link.Visibility = Visibility.Collapsed;
            }
            JwGroupBox_OptimizeTarget.SetSelectedByKey(new int[] {(int)mOptTarget});
        }
        #region Result

        public Result<List<BatchAddRuleStrategyGridItem>> Result { get; private set; } = new Result<List<BatchAddRuleStrategyGridItem>>();

        public override IResult ResultFilter()
        {
            return GetValue();
        }
        public Dictionary<string, bool> DicEditorName { get; set; }
        /// <summary>
        /// Add mode gathers names from either the template or the custom list, while edit mode
        /// takes the single name box. Every name passes through StringHelper.ReplaceSpecialChar and
        /// must fit in 50 bytes under Encoding.Default. The result is one item per name, all
        /// sharing the budget, schedule, delivery, tracking and bid settings read once below.
        /// </summary>
        public Result<List<BatchAddRuleStrategyGridItem>> GetValue()
        {
            var mNumber = TextBox_Number.Value;
            var mNameType = mObjectiveType.ToDesc();
            List<string> mLstNames = new List<string>();
            // The visible panel tells the modes apart: SetValue collapses StackPanel_AddDisplay
            // when it loads an item for editing.
            if (StackPanel_AddDisplay.Visibility == Visibility.Visible)
            {
                if (JwGroupBox_NameType.GetSelectedKey().ToString().Equals("1206"))//动态
                {
                    // The placeholders are filled once for the whole batch, so every name gets the
                    // same date and time stamps; only {current} differs per name.
                    var mBaseName = PlanNameDynamic.GetText();
                    if (string.IsNullOrEmpty(mBaseName))
                        return Result.Fail("请输入推广名称");
                    mBaseName = mBaseName.Replace("{投放目的}", mNameType);
                    mBaseName = mBaseName.Replace("{date}", DateTime.Now.ToString("yyMMdd"));
                    mBaseName = mBaseName.Replace("{time}", DateTime.Now.ToString("yyMMddHHmm"));

                    // {current} is numbered from 1. For example, the template "A{current}" with a
                    // count of 3 yields "A1", "A2", "A3".
                    for (int i = 0; i < mNumber; i++)
                    {
                        var mName = mBaseName.Replace("{current}", (i + 1).ToString());
                        mName = StringHelper.ReplaceSpecialChar(mName);
                        // The byte count depends on the system default encoding, so a name of
                        // multi-byte characters reaches the 50-byte limit with fewer characters.
                        if (System.Text.Encoding.Default.GetByteCount(mName) > 50)
                        {
                            return Result.Fail("推广计划不能为空:" + mName);
                        }
                        mLstNames.Add(mName);
                    }
                }
                else
                {
                    // Custom names come as groups of strings, and they are flattened in order; any
                    // single empty entry fails the whole batch.
                    var dic = PlanNameCustom.GetText();
                    foreach (var kv in dic)
                    {
                        foreach (var mName in kv.Value)
                        {
                            if (string.IsNullOrEmpty(mName))
                                return Result.Fail("推广名称不能为空");


                            var mNameSwitch = StringHelper.ReplaceSpecialChar(mName);
                            if (System.Text.Encoding.Default.GetByteCount(mNameSwitch) > 50)
                            {
                                return Result.Fail("推广计划不能为空:" + mNameSwitch);
                            }

                            mLstNames.Add(mNameSwitch);
                        }
                    }
                }
            }
            else
            {
                var mEditorName = TextBox_EditorName.Text;
                if (string.IsNullOrEmpty(mEditorName))
                    return Result.Fail("请输入推广名称");

                var mNameSwitch = StringHelper.ReplaceSpecialChar(mEditorName);
                if (System.Text.Encoding.Default.GetByteCount(mNameSwitch) > 50)
                {
                    return Result.Fail("推广计划不能为空:" + mNameSwitch);
                }
                // DicEditorName must be assigned before GetValue runs in edit mode, because it is
                // only queried here to reject a name that is already taken.
                if (DicEditorName.ContainsKey(mNameSwitch))
                {
                    return Result.Fail("推广名称已被使用:" + mNameSwitch);
                }
                mLstNames.Add(mNameSwitch);
            }

            List<string> mLstLinks = new List<string>();
            // Links are only read for these three objective types; for the others mLstLinks stays
            // empty and each item gets a null Link.
            if (mObjectiveType == EObjectiveType.SITE || mObjectiveType == EObjectiveType.SITE_VSHOP || mObjectiveType == EObjectiveType.WEB_SITE)
            {
                var dic = AddNameCustom_ObjectLink.GetText();
                foreach (var kv in dic)
                {
                    foreach (var detail in kv.Value)
                    {
                        // Empty links are still added so that the link at index i keeps lining up
                        // with the name at index i.
                        if (string.IsNullOrEmpty(detail))
                        {
                            mLstLinks.Add(detail);
                        }
                        else
                        {
                            if (System.Text.Encoding.Default.GetByteCount(detail) > 1024)
                                return Result.Fail("推广链接请勿超过1024字节");

                            // Besides http and https, a link may also begin with "/pages/".
                            if (!detail.StartsWith("https://")
                                 && !detail.StartsWith("http://")
                                 && !detail.StartsWith("/pages/"))
                                return Result.Fail("推广链接请以http://或https://开头");
                            mLstLinks.Add(detail);
                        }
                    }
                }
                // For link-bearing objectives the counts must match exactly: 3 names with 2 links
                // fails.
                if (mLstNames.Count <= 0 || mLstNames.Count != mLstLinks.Count)
                    return Result.Fail("推广链接数量与推广名称非对应");
            }

            if (mLstNames.Count <= 0)
                return Result.Fail("推广链接数量与推广名称非对应");

            BatchAddRuleStrategyGridItem mEditorItem = new BatchAddRuleStrategyGridItem();

            mEditorItem.Delivery = (EDelivery)Prilarix.Common.MyConvert.ToInt(JwGroupBox_Delivery.GetSelectedKey());
            mEditorItem.TrackArgs = JwGroupBox_TrackParameters.GetBinaryText();
            var mBudgetResult = UpdateBid_Budget.GetValue();
            if (mBudgetResult.State != EResultState.Ok)
                return Result.Fail(mBudgetResult.Fails);

            var mBudgetValue = mBudgetResult.Data;
            // An automatic budget is stored as -1, which skips the range check. A custom value
            // must lie between 100 and 1,000,000 inclusive, so 100 passes and 99 fails.
            mEditorItem.Budget = mBudgetValue.Type == EEditPriceType.Auto ? -1 : mBudgetValue.Value;
            if (mEditorItem.Budget != -1 && (mEditorItem.Budget < 100 || mEditorItem.Budget > 1000000))
                return Result.Fail("每日预算需大于100元且小于100万元");
            var mScheduleResult = UpdateSchedules_Schedule.GetValue();
            if (mScheduleResult.State != EResultState.Ok)
                return Result.Fail(mScheduleResult.Fails);
            var mScheduleValue = mScheduleResult.Data;
            mEditorItem.Schedule = new ScheduleType() { StartDate = mScheduleValue.BeginDate, EndDate = mScheduleValue.EndDate, Schedule = mScheduleValue.Schedules };

            // The charge type comes from the Tag that the optimize-target handler wrote for the
            // current target.
            mEditorItem.ChargeType = (EChargeType)Prilarix.Common.MyConvert.ToInt(JwTextBlock_ChargeType.Tag);
            mEditorItem.OptTarget = mOptTarget;

            var mBidType = new BidType();
            // Smart targeting always sends both bid boxes. Skipping the first stage only changes
            // the flags to SkipFirstStage 1 and BidStage 2, even though the handler disables the
            // Bid box in that case.
            if (mEditorItem.OptTarget == EOptTarget.SMARTTARGET)
            {
                if (true == JwButtonSwitch_SkipFirstStage.IsChecked)
                {
                    mBidType.SkipFirstStage = 1;
                    mBidType.Bid = Prilarix.Common.MyConvert.ToDouble(JwTextBoxNumberDecimal_Bid.Value);
                    mBidType.OptBid = Prilarix.Common.MyConvert.ToDouble(JwTextBoxNumberDecimal_BidOpt.Value);
                    mBidType.BidStage = 2;
                }
                else
                {
                    mBidType.SkipFirstStage = 0;
                    mBidType.Bid = Prilarix.Common.MyConvert.ToDouble(JwTextBoxNumberDecimal_Bid.Value);
                    mBidType.OptBid = Prilarix.Common.MyConvert.ToDouble(JwTextBoxNumberDecimal_BidOpt.Value);
                    mBidType.BidStage = 1;
                }
            }
            else
            {
                // Click and deep-conversion targets use the single fixed-bid box and stay at
                // BidStage 1.
                mBidType.Bid = Prilarix.Common.MyConvert.ToDouble(JwTextBoxNumberDecimal_BidFix.Value);
                mBidType.BidStage = 1;
            }

            mEditorItem.BidType = mBidType;

            List<BatchAddRuleStrategyGridItem> mResults = new List<BatchAddRuleStrategyGridItem>();
            // Each name gets a new item whose shared fields are assigned from mEditorItem; Link
            // falls back to null when there are fewer links than names.
            for (int i = 0; i < mLstNames.Count; i++)
            {
                var mEditorItemCloned = new BatchAddRuleStrategyGridItem()
                {
                    BidType = mEditorItem.BidType,
                    Budget = mEditorItem.Budget,
                    ChargeType = mEditorItem.ChargeType,
                    Delivery = mEditorItem.Delivery,
                    EnableAnxt = mEditorItem.EnableAnxt,
                    Link = mLstLinks.Count > i ? mLstLinks[i] : null,
                    GroupTargetUrl = mEditorItem.GroupTargetUrl,
                    OptTarget = mEditorItem.OptTarget,
                    PlanStrategyName = mLstNames[i],
                    Schedule = mEditorItem.Schedule,
                    TrackArgs = mEditorItem.TrackArgs
                };

                mResults.Add(mEditorItemCloned);
            }
            // The tracking click is sent only once every check has passed, just before the success
            // result.
            TrackingManager.ClickAsync(ETrackCode.NavigationButton, 2005001L, "数量:", "");
            return Result.Success(mResults);
        }

        

        #endregion

        #region SetValue

        /// <summary>
        /// 编辑项
        /// </summary>
        public BatchAddRuleStrategyGridItem EditorItem { get; set; }
        /// <summary>
        /// Refreshes the optimize-target panels first, then either resets the form for a fresh add
        /// or loads the first item of datas for editing; any further items are ignored.
        /// </summary>
        public void SetValue(List<BatchAddRuleStrategyGridItem> datas)
        {
            JwGroupBox_OptimizeTarget.SetSelectedByKey(new int[] { (int)mOptTarget });
            // The handler is called directly because setting the selection in code is not relied
            // on to raise Selected.
            JwGroupBox_OptimizeTarget_Selected(new KeyValueItem() { Key = ((int)mOptTarget).ToString() });

            // An empty list leaves add mode on, with one blank name entry and one blank link
            // entry, matching the default count of 1.
            if (datas.Count <= 0)
            {
                PlanNameCustom.UpdateItems(new List<KeyValueItem>() { new KeyValueItem() { Key="1",Value="",Tag="" } });
                AddNameCustom_ObjectLink.UpdateItems(new List<KeyValueItem>() { new KeyValueItem() { Key = "1", Value = "", Tag = "" } });

                return;
            }

            EditorItem = datas[0];
            JwGroupBox_Delivery.SetSelectedByKey(new int[] { (int)EditorItem.Delivery });
            // The existing link goes into Tag rather than Value of the single link entry.
            AddNameCustom_ObjectLink.UpdateItems(new List<KeyValueItem>() { new KeyValueItem() { Key = "1", Value = "", Tag = EditorItem.Link } });

            TextBox_EditorName.Text = EditorItem.PlanStrategyName;
            // Switching to the editor panel makes GetValue take the single-name path on the next
            // call.
            StackPanel_EditorDisplay.Visibility = Visibility.Visible;
            StackPanel_AddDisplay.Visibility = Visibility.Collapsed;
            TrackingManager.ClickAsync(ETrackCode.EditController, 2013001L, "单元id:", "");
            JwGroupBox_TrackParameters.SetBinaryText(EditorItem.TrackArgs);
            // A budget above 0 is shown as custom. Zero or negative is shown as automatic: -1
            // gives Auto with value -1, and 500 gives Custom 500.
            EEditPriceType mType = EEditPriceType.Auto;
            if (EditorItem.Budget > 0)
                mType = EEditPriceType.Custom;
            var mBudgetValue = new MEditPriceItem() { Type = mType, Value = EditorItem.Budget >= 0 ? EditorItem.Budget.Value : -1 };
            UpdateBid_Budget.SetValue(mBudgetValue);

            // Schedule StartDate and EndDate are unwrapped with .Value, so a loaded item needs
            // both dates set.
            var mScheduleValue = new ModuleScheduleValue() { BeginDate = EditorItem.Schedule.StartDate.Value, EndDate = EditorItem.Schedule.EndDate.Value, Schedules = EditorItem.Schedule.Schedule };
            UpdateSchedules_Schedule.SetValue(mScheduleValue);


            // Bid is copied into both the smart-target box and the fixed-bid box, so whichever
            // panel the current target shows holds the saved bid.
            var mBidType = EditorItem.BidType;
            {
                JwButtonSwitch_SkipFirstStage.IsChecked = mBidType.SkipFirstStage == 1;
                JwTextBoxNumberDecimal_Bid.Value = Prilarix.Common.MyConvert.ToDecimal(mBidType.Bid);
                JwTextBoxNumberDecimal_BidOpt.Value = Prilarix.Common.MyConvert.ToDecimal(mBidType.OptBid);

                JwTextBoxNumberDecimal_BidFix.Value = Prilarix.Common.MyConvert.ToDecimal(mBidType.Bid);
            }
        }

        #endregion

        #region 事件

        

        /// <summary>
        /// Shows the template editor for the key marked dynamic and the custom-name list for any
        /// other key, matching the branch GetValue takes.
        /// </summary>
        private void JwGroupBox_NameType_Selected(KeyValueItem kv)
        {
            if (kv.Key.ToString().Equals("1206"))//动态
            {
                PlanNameDynamic.Visibility = Visibility.Visible;
                PlanNameCustom.Visibility = Visibility.Collapsed;
            }
            else
            {
                PlanNameDynamic.Visibility = Visibility.Collapsed;
                PlanNameCustom.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// The cast can throw on a value the box cannot supply as a number; any exception is logged
        /// and the lists keep their previous length.
        /// </summary>
        private void onTextBox_Number_ValueChanged(object sender, RoutedPropertyChangedEventArgs<string> e)
        {
            try
            {
                GetCount = (int)TextBox_Number.Value;

                PlanNameCustom.UpdateCount(GetCount);
                AddNameCustom_ObjectLink.UpdateCount(GetCount);
            }
            catch(Exception ex)
            {
                LogHelper.Default.Error("动态推广名字异常", ex);
            }
           
        }

        /// <summary>
        /// While first-stage skipping is on, the Bid box cannot be edited.
        /// </summary>
        private void JwButtonSwitch_SkipFirstStage_Checked(object sender, RoutedEventArgs e)
        {
            if (true == JwButtonSwitch_SkipFirstStage.IsChecked)
            {
                JwTextBoxNumberDecimal_Bid.IsEnabled = false;
            }
            else
            {
                JwTextBoxNumberDecimal_Bid.IsEnabled = true;
            }
        }
        #endregion
        
        /// <summary>
        /// The switch reads the stored mOptTarget and not kv, so the argument only matters as a
        /// trigger. Targets outside these three cases leave the panels as they were.
        /// </summary>
        private void JwGroupBox_OptimizeTarget_Selected(KeyValueItem kv)
        {
            switch (mOptTarget)
            {
                case EOptTarget.CLICK:
                    {
                        
                        JwGroupBox_Delivery.ItemsText = "站内投放,站内和外部联盟流量投放";
                        // Tag 1 is read back in GetValue as the charge type; the deep-conversion
                        // case uses 2.
                        JwTextBlock_ChargeType.Tag = 1;
                        JwTextBlock_ChargeType.Text = "扣费类型点击扣费模式";

                        StackPanel_PriceSetConvert.Visibility = Visibility.Collapsed;
                        StackPanel_PriceSet.Visibility = Visibility.Visible;
                        JwTextBlock_BidFix.Text = "出价(元/点击)";
                        // The click bid has a minimum of 0.2 and a default of 0.5 per click, which
                        // replaces any value the user typed.
                        JwTextBoxNumberDecimal_BidFix.MinValue = 0.2M;
                        JwTextBoxNumberDecimal_BidFix.Value = 0.5M;
                    }
                    break;
                case EOptTarget.DEEPCONVERSION:
                    {
                       
                        JwGroupBox_Delivery.ItemsText = "站内投放,站内和外部联盟流量投放";
                        JwTextBlock_ChargeType.Tag = 2;
                        JwTextBlock_ChargeType.Text = "扣费类型效果广告扣费模式";

                        StackPanel_PriceSetConvert.Visibility = Visibility.Collapsed;
                        StackPanel_PriceSet.Visibility = Visibility.Visible;
                        JwTextBlock_BidFix.Text = "设置单次核心转化成本上限(元)";
                        // The conversion cost cap has a minimum of 2, and the box is also set to
                        // 2.
                        JwTextBoxNumberDecimal_BidFix.MinValue = 2;
                        JwTextBoxNumberDecimal_BidFix.Value = 2;
                    }
                    break;
                case EOptTarget.SMARTTARGET:
                    {
                        JwGroupBox_Delivery.ItemsText = "站内投放,站内和站外联盟流量投放";

                        JwTextBlock_ChargeType.Tag= 1;
                        JwTextBlock_ChargeType.Text = "扣费类型点击扣费模式";

                        // Only the optimized bid box gets a minimum here, 1; the Bid box keeps
                        // whatever SetValue or the user put in it.
                        JwTextBoxNumberDecimal_BidOpt.MinValue = 1;
                        JwTextBoxNumberDecimal_BidOpt.Value = 1;
                        StackPanel_PriceSetConvert.Visibility = Visibility.Visible;
                        StackPanel_PriceSet.Visibility = Visibility.Collapsed;
                    }
                    break;
            }
        }
    }

    
}
