/*
 * Collects a plan's bid settings from popup inputs and shows stored settings back in them. The
 * current optimization target arrives through TargetEvent's condition event and decides which
 * boxes are visible. It also decides how GetValue and GetWliteListValue read them: a conversion
 * target reads the plan bids plus one or two chained conversion slots, while other targets read a
 * single bid box. TargetEvent_TargetConvertSelectedEvent and InitConvertUI fill the first and
 * second conversion slots and put a ConvertItemType in each slot's Tag, which GetWliteListValue
 * later reads to build the chain list. SetValue and SetWholeLinkValue call UI first, so labels
 * match the target before any values are written.
 */
using Prilarix.Common.Extensions;
using Prilarix.Control;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model.AddModel;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Feed.Lanmenia.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using static Prilarix.Common.Extensions.EnumExtensions;
using Prilarix.Common;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// ModuleSetPrice.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleSetPrice : UserControlPopup, IResultFilter<MPlanBid>
    {
        /// <summary>
        /// Current optimization target. It starts as CONV and is replaced by
        /// TargetEvent_ConditionChangedEvent. It drives SwitchBidLayer, the UI labels and which
        /// boxes GetValue, GetWliteListValue and SetValue use, so the condition event must arrive
        /// before values are read or echoed.
        /// </summary>
        EOptTarget mObjectiveType = EOptTarget.CONV;//默认
        /// <summary>
        /// Set only through SetDeliveryMode. UI reads it to pick the bid label wording.
        /// </summary>
        private EDeliveryMode mDeliveryMode = EDeliveryMode.Manual;
        long accid;

        /// <summary>
        /// Its Success and Fail methods wrap the MPlanBid or error code that GetValue returns.
        /// </summary>
        public Result<MPlanBid> Result { get; private set; } = new Result<MPlanBid>();

        public ModuleSetPrice()
        {
            InitializeComponent();
            // Checked and Unchecked both go to B_Checked, so the bid box's enabled state follows
            // the switch in both directions.
            JwButtonSwitch_SkipFirstStage.Checked += B_Checked;
            JwButtonSwitch_SkipFirstStage.Unchecked += B_Checked;
            TargetEvent.ConditionChangedEvent -= TargetEvent_ConditionChangedEvent;
            // Condition changes store the target and toggle the conversion panels. Convert changes
            // toggle the deep-bid boxes through SwitchBidLayer.
            TargetEvent.ConditionChangedEvent += TargetEvent_ConditionChangedEvent;
            TargetEvent.ConvertChangedEvent -= TargetEvent_ConvertChangedEvent;
            TargetEvent.ConvertChangedEvent += TargetEvent_ConvertChangedEvent;
            //bid出价口径下具体选择的转化目标
            JwGroupBox_LBid.Selected += JwGroupBox_LBid_Selected;
        }

        /// <summary>
        /// Rebuilds the two conversion slots from the PlanRecommendType in the chosen combo item's
        /// Tag. It first hides every bid and delivery box, re-enables both delivery selectors and
        /// clears both slot Tags, so no slot from an earlier choice is left for GetWliteListValue
        /// to read. If the Tag holds something else, every box stays hidden.
        /// </summary>
        public void TargetEvent_TargetConvertSelectedEvent(JwComboBoxItem JwComboBox)
        {
            try
            {
                JwGroupBox_Bid.Visibility = Visibility.Collapsed;
                JwGroupBox_ConvertDelivery.Visibility = Visibility.Collapsed;
                JwGroupBox_ConvertBidFirst.Visibility = Visibility.Collapsed;
                JwGroupBox_ConvertBidSecond.Visibility = Visibility.Collapsed;
                JwGroupBox_ConvertDeliveryFirst.Visibility = Visibility.Collapsed;
                JwGroupBox_ConvertDeliverySecond.Visibility = Visibility.Collapsed;
                JwGroupBox_ConvertDeliveryFirst.IsEnabled = true;
                JwGroupBox_ConvertDeliverySecond.IsEnabled = true;
                JwGroupBox_ConvertBidFirst.Tag = null;
                JwGroupBox_ConvertBidSecond.Tag = null;

                if (JwComboBox.Tag is PlanRecommendType planRecommendType)
                {
                    //首先判断长度
                    int length = planRecommendType.Items.Length;
                    // Only indexes 0 and 1 map to slots. With three items, the third is skipped,
                    // and with one item the second slot stays hidden and untagged.
                    for (int i = 0; i < length; i++)
                    {
                        if (i == 0)
                        {
                            JwGroupBox_ConvertBidFirst.TitleText = planRecommendType.Items[i].ConvertTypeName + "投放出价";
                            JwGroupBox_ConvertDeliveryFirst.SetSelectedByKey(planRecommendType.Items[i].DeliveryType);
                            // The item is kept in the Tag so GetWliteListValue can later read its
                            // ConvertType and name.
                            JwGroupBox_ConvertBidFirst.Tag = planRecommendType.Items[i];
                            // A name containing the text that GetWliteListValue routes to CvrRatio
                            // gets a fixed delivery selector, the same as InitConvertUI does when
                            // echoing a CvrRatio.
                            if (planRecommendType.Items[i].ConvertTypeName.Contains("深度互动成本效果出价"))
                            {
                                JwGroupBox_ConvertDeliveryFirst.IsEnabled = false;
                            }
                            JwGroupBox_ConvertBidFirst.Visibility = Visibility.Visible;
                            JwGroupBox_ConvertDeliveryFirst.Visibility = Visibility.Visible;
                        }

                        if (i == 1)
                        {
                            JwGroupBox_ConvertBidSecond.TitleText = planRecommendType.Items[i].ConvertTypeName + "投放出价";
                            JwGroupBox_ConvertDeliverySecond.SetSelectedByKey(planRecommendType.Items[i].DeliveryType);
                            // Same as the first slot; the Tag feeds GetWliteListValue's
                            // second-slot logic.
                            JwGroupBox_ConvertBidSecond.Tag = planRecommendType.Items[i];
                            if (planRecommendType.Items[i].ConvertTypeName.Contains("深度互动成本效果出价"))
                            {
                                JwGroupBox_ConvertDeliverySecond.IsEnabled = false;
                            }
                            JwGroupBox_ConvertBidSecond.Visibility = Visibility.Visible;
                            JwGroupBox_ConvertDeliverySecond.Visibility = Visibility.Visible;
                        }
                    }
                }

            }
            catch (Exception e)
            {
                // Any exception, such as a null Items array or a null name, is logged, and the
                // boxes keep whatever state was reached.
                LogHelper.XLogger.Error("TargetEvent_TargetConvertSelectedEvent", e);
            }


        }

        /// <summary>
        /// The ROI threshold box shows only when the chosen key equals the description string
        /// attached to ERoiThresholdSelect.Roi. Any other key hides it.
        /// </summary>
        private void JwGroupBox_LBid_Selected(KeyValueItem obj)
        {
            try
            {
                //转化目标的是roi则显示Roi门槛
                if (obj.Key.Equals(Model.AddModel.ERoiThresholdSelect.Roi.GetAttachDescDataStr()))
                {
                    JwGroupBox_ROI.Visibility = Visibility.Visible;
                }
                else
                {
                    JwGroupBox_ROI.Visibility = Visibility.Collapsed;
                }
            }
            catch (Exception e)
            {
                LogHelper.XLogger.Error("JwGroupBox_LBid_Selected", e);
            }

        }

        /// <summary>
        /// 设置深度转化出价是否要显示
        /// </summary>
        /// <param name="obj"></param>
        private void TargetEvent_ConvertChangedEvent(int obj)
        {
            SwitchBidLayer(obj);
        }

        /// <summary>
        /// The deep-bid boxes show only when the value is at least 1000 and the stored target is
        /// CONV. For example, 1200 under CLICK hides them. Because it reads mObjectiveType, a
        /// convert event that comes before a condition event is judged against the earlier target.
        /// </summary>
        private void SwitchBidLayer(int aLayer)
        {
            if (aLayer >= 1000 && mObjectiveType == EOptTarget.CONV)
            {
                JwGroupBox_LBid.Visibility = Visibility.Visible;
                JwGroupBox_DeepBid.Visibility = Visibility.Visible;
            }
            else
            {
                JwGroupBox_LBid.Visibility = Visibility.Collapsed;
                JwGroupBox_DeepBid.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Disables manual bid entry while skip-first-stage is on. GetValue still reads this box's
        /// value into Bid whatever its enabled state.
        /// </summary>
        private void B_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                // IsChecked is a nullable bool, so a null state counts as unchecked and re-enables
                // the box.
                if (JwButtonSwitch_SkipFirstStage.IsChecked == true)
                {
                    JwTextBoxNumberDecimal_Bid.IsEnabled = false;
                }
                else
                {
                    JwTextBoxNumberDecimal_Bid.IsEnabled = true;
                }
            }
            catch (Exception a)
            {
                LogHelper.XLogger.Error("B_Checked", a);
            }
        }

        /// <summary>
        /// Relabels the inputs for mObjectiveType: CLICK and CONV charge CPC with Tag 1, and ACT
        /// charges CPM with Tag 2 and a per-thousand unit. Any other target leaves labels
        /// unchanged. Only text and units change; visibility belongs to SwitchConvert and
        /// SwitchBidLayer.
        /// </summary>
        void UI()
        {
            try
            {
                switch (mObjectiveType)
                {
                    case EOptTarget.CLICK:
                        JwGroupBox_ConvertDelivery.ItemsText = "预计单次点击成本 ";
                        JwTextBlock_ChargeType.Tag = 1;
                        JwTextBlock_ChargeType.Text = EChargeType.CPC.ToString();
                        JwGroupBox_Bid.TitleText = "投放出价";
                        JwTextBoxNumberDecimal_BidOpt.Unit = "元";
                        JwTextBlock_BidOpt.Text = "点击成本出价";
                        // For CLICK in Auto mode the bid label changes to the estimated-cost
                        // wording.
                        if (mDeliveryMode == EDeliveryMode.Auto)
                        {
                            JwTextBlock_BidOpt.Text = "预计单次点击成本";
                        }
                        break;
                    case EOptTarget.CONV:
                        JwGroupBox_ConvertDelivery.ItemsText = "预计单次互动成本 ";
                        JwTextBlock_ChargeType.Tag = 1;
                        JwTextBlock_ChargeType.Text = EChargeType.CPC.ToString();
                        JwGroupBox_Bid.TitleText = "互动成本出价";
                        JwTextBoxNumberDecimal_BidOpt.Unit = "元";
                        JwTextBlock_BidOpt.Text = "互动成本出价";
                        break;
                    case EOptTarget.ACT:
                        JwGroupBox_ConvertDelivery.ItemsText = "预计单次点击成本 ";
                        JwTextBlock_ChargeType.Tag = 2;
                        JwTextBlock_ChargeType.Text = EChargeType.CPM.ToString();
                        JwGroupBox_Bid.TitleText = "投放出价";
                        JwTextBoxNumberDecimal_BidOpt.Unit = "元/千次";
                        JwTextBlock_BidOpt.Text = "预计千次展示费用";
                        if (mDeliveryMode == EDeliveryMode.Auto)
                        {
                            JwTextBlock_BidOpt.Text = "预计千次展示费用";
                        }
                        break;
                }
            }
            catch (Exception e)
            {
                LogHelper.XLogger.Error("UI", e);
            }

        }

        /// <summary>
        /// 优化目标变更
        /// </summary>
        /// <param name="aAccId"></param>
        /// <param name="aOptTarget"></param>
        /// <param name="aObjectiveType"></param>
        public void TargetEvent_ConditionChangedEvent(long aAccId, EOptTarget aOptTarget, EObjectiveType aObjectiveType)
        {
            // The target is stored before SwitchConvert runs. UI is not called here, so labels
            // refresh on the next SetValue or SetWholeLinkValue.
            mObjectiveType = aOptTarget;
            SwitchConvert(aOptTarget);
        }

        /// <summary>
        /// CLICK and ACT hide both conversion stack panels, CONV shows them, and any other value
        /// leaves them as they are.
        /// </summary>
        void SwitchConvert(EOptTarget aOptTarget)
        {
            switch (aOptTarget)
            {
                case EOptTarget.CLICK://点击成本
                case EOptTarget.ACT://互动率成本
                    StackPanel_ConvertBid.Visibility = Visibility.Collapsed;
                    StackPanel_ConvertDelivery.Visibility = Visibility.Collapsed;
                    break;
                case EOptTarget.CONV:
                    StackPanel_ConvertBid.Visibility = Visibility.Visible;
                    StackPanel_ConvertDelivery.Visibility = Visibility.Visible;
                    break;
            }
        }

        /// <summary>
        /// ResultCheckerManager不能正确识别泛型，这个方式可以正确识功能正常
        /// </summary>
        /// <returns></returns>
        public override IResult ResultFilter()
        {
            // Hands the typed result back as the non-generic IResult.
            return GetValue();
        }


        /// <summary>
        /// 报错返回类型里面标记的对象类型为null
        /// </summary>
        /// <returns></returns>
        public Result<MPlanBid> GetValue()
        {
            // A tracking click is sent on every call before any reading, even when reading then
            // fails.
            TrackingManager.ClickAsync(ETrackCode.HCPlanEdit, 1013001, "设置出价", "处理计划出价数据");
            try
            {
                MPlanBid mPlanBid = new MPlanBid();
                // Bid always comes from the Bid box first. For non-CONV targets the else branch
                // below replaces it with the BidOpt value.
                mPlanBid.Bid = JwTextBoxNumberDecimal_Bid.Value.ToDouble();
                mPlanBid.Delivery = JwGroupBox_ConvertDelivery.GetSelectedKey<string>();

                if (mObjectiveType == EOptTarget.CONV)
                {
                    // SkipFirstStage is set to 1 only when the switch is on; otherwise it keeps
                    // MPlanBid's default.
                    if (JwButtonSwitch_SkipFirstStage.IsChecked == true)
                    {
                        mPlanBid.SkipFirstStage = 1;
                    }
                    mPlanBid.OptBid = JwTextBoxNumberDecimal_BidOpt.Value.ToDouble();
                    mPlanBid.BidStage = 1;
                    //深度转化出价
                    if (JwGroupBox_LBid.Visibility == Visibility.Visible)
                    {
                        mPlanBid.DeepConvertStrategy = JwGroupBox_LBid.GetSelectedKey<int>();
                        mPlanBid.DeepBid = JwTextBoxNumberDecimal_DeepConvBidOpt.Value.ToDouble();
                    }
                    // This test uses position, not visibility: RoiTarget is filled whenever the
                    // entry at index 3 is selected, and the value keeps the decimal's ToString
                    // form.
                    if (JwGroupBox_LBid.SelectedIndex == 3)
                    {
                        mPlanBid.RoiTarget = JwTextBoxNumberDecimal_JwGroupBox_ROI.Value.ToString();
                    }
                }
                else
                {
                    // For CLICK and ACT the bid shown to the user is in BidOpt, so its value
                    // overwrites the Bid read above. For example, Bid box 0.8 and BidOpt 1.5 give
                    // Bid 1.5.
                    mPlanBid.Bid = JwTextBoxNumberDecimal_BidOpt.Value.ToDouble();
                    mPlanBid.BidStage = 1;
                }

                return Result.Success(mPlanBid);
            }
            catch (Exception e)
            {

                LogHelper.XLogger.Error("GetValue", e);
            }

            // Reached only when an exception was caught above.
            return Result.Fail(ErrorCode.NullParameters);
        }

        /// <summary>
        /// 获取出价和链路转化信息
        /// </summary>
        /// <returns></returns>
        public Result<List<ConvertChainType>> GetWliteListValue()
        {
            TrackingManager.ClickAsync(ETrackCode.HCPlanEdit, 1013001, "设置出价", "处理计划出价数据");
            try
            {
                // Non-CONV targets give one entry: TCpa from BidOpt and DeliveryType from the
                // shared delivery selector. CONV targets build entries from the ConvertItemType
                // stored in each slot's Tag.
                List<ConvertChainType> results = new List<ConvertChainType>();
                if (mObjectiveType != EOptTarget.CONV)
                {
                    ConvertChainType convert = new ConvertChainType();
                    convert.TCpa = JwTextBoxNumberDecimal_BidOpt.Value.ToString();
                    convert.DeliveryType = JwGroupBox_ConvertDelivery.GetSelectedKey<int>();
                    results.Add(convert);
                }
                else
                {
                    ConvertItemType firstConvert = JwGroupBox_ConvertBidFirst.Tag as ConvertItemType;
                    ConvertItemType secondConvert = JwGroupBox_ConvertBidSecond.Tag as ConvertItemType;
                    // Two slots with the same ConvertType describe one conversion, as
                    // InitConvertUI sets up for a single chain with ROI fields, so they merge into
                    // one entry. The first slot supplies TCpa and DeliveryType, and each slot's
                    // name decides whether its value also goes to CvrRatio or to RoiTarget with
                    // RoiDeliveryType.
                    if (firstConvert != null && secondConvert != null && firstConvert.ConvertType == secondConvert.ConvertType)
                    {
                        ConvertChainType convert = new ConvertChainType();
                        convert.ConvertType = firstConvert.ConvertType;
                        convert.TCpa = ConvertBidFirst.Value.ToString();
                        convert.DeliveryType = JwGroupBox_ConvertDeliveryFirst.GetSelectedKey<int>();
                        if (firstConvert.ConvertTypeName.Contains("深度互动成本效果出价"))
                        {
                            convert.CvrRatio = ConvertBidFirst.Value.ToString();
                            convert.DeliveryType = JwGroupBox_ConvertDeliveryFirst.GetSelectedKey<int>();
                        }
                        if (firstConvert.ConvertTypeName.Contains("互动率成本效果出价"))
                        {
                            convert.RoiTarget = ConvertBidFirst.Value.ToString();
                            convert.RoiDeliveryType = JwGroupBox_ConvertDeliveryFirst.GetSelectedKey<int>();
                        }

                        // The second slot's checks run after the first slot's, so if both names
                        // contain the same text, the second slot's value wins. For example, first
                        // slot 3 and second slot 5 under the RoiTarget text give RoiTarget "5".
                        if (secondConvert.ConvertTypeName.Contains("深度互动成本效果出价"))
                        {
                            convert.CvrRatio = ConvertBidSecond.Value.ToString();
                            convert.DeliveryType = JwGroupBox_ConvertDeliverySecond.GetSelectedKey<int>();
                        }
                        if (secondConvert.ConvertTypeName.Contains("互动率成本效果出价"))
                        {
                            convert.RoiTarget = ConvertBidSecond.Value.ToString();
                            convert.RoiDeliveryType = JwGroupBox_ConvertDeliverySecond.GetSelectedKey<int>();
                        }
                        results.Add(convert);
                    }
                    else
                    {
                        // When the slots don't merge, each becomes its own entry, but only if its
                        // Tag holds a ConvertItemType and its bid box is visible. The first slot
                        // is added before the second, giving zero to two entries in slot order.
                        if (firstConvert != null && ConvertBidFirst.Visibility == Visibility.Visible)
                        {
                            ConvertChainType convert = new ConvertChainType();
                            convert.ConvertType = firstConvert.ConvertType;
                            convert.TCpa = ConvertBidFirst.Value.ToString();
                            convert.DeliveryType = JwGroupBox_ConvertDeliveryFirst.GetSelectedKey<int>();
                            if (firstConvert.ConvertTypeName.Contains("深度互动成本效果出价"))
                            {
                                convert.CvrRatio = ConvertBidFirst.Value.ToString();
                            }
                            if (firstConvert.ConvertTypeName.Contains("互动率成本效果出价"))
                            {
                                convert.RoiTarget = ConvertBidFirst.Value.ToString();
                                convert.RoiDeliveryType = JwGroupBox_ConvertDeliveryFirst.GetSelectedKey<int>();
                            }
                            results.Add(convert);
                        }

                        // Same routing as the first slot, using the second slot's boxes and
                        // delivery selector.
                        if (secondConvert != null && ConvertBidSecond.Visibility == Visibility.Visible)
                        {
                            ConvertChainType convert = new ConvertChainType();
                            convert.ConvertType = secondConvert.ConvertType;
                            convert.TCpa = ConvertBidSecond.Value.ToString();
                            convert.DeliveryType = JwGroupBox_ConvertDeliverySecond.GetSelectedKey<int>();
                            if (secondConvert.ConvertTypeName.Contains("深度互动成本效果出价"))
                            {
                                convert.CvrRatio = ConvertBidSecond.Value.ToString();
                                convert.DeliveryType = JwGroupBox_ConvertDeliverySecond.GetSelectedKey<int>();
                            }
                            if (secondConvert.ConvertTypeName.Contains("互动率成本效果出价"))
                            {
                                convert.RoiTarget = ConvertBidSecond.Value.ToString();
                                convert.RoiDeliveryType = JwGroupBox_ConvertDeliverySecond.GetSelectedKey<int>();
                            }
                            results.Add(convert);
                        }
                    }

                }

                // An empty list still counts as success, for example under CONV when both slot
                // Tags are null.
                return new Result<List<ConvertChainType>>().Success(results);
            }
            catch (Exception e)
            {
                LogHelper.XLogger.Error("GetValue", e);
            }

            // Reached only after a caught exception; the log entry reuses the "GetValue" label.
            return new Result<List<ConvertChainType>>().Fail(ErrorCode.NullParameters);
        }

        /// <summary>
        /// 回显
        /// </summary>
        /// <param name="data"></param>
        public void SetValue(MPlanBid data)
        {
            // Labels are set for the current target before values are written into the boxes.
            UI();

            // With null data every field becomes null: GetString turns null into an empty string,
            // so the numeric boxes are cleared, and SetSelectedByKey receives null.
            JwGroupBox_LBid.SetSelectedByKey(data?.DeepConvertStrategy);
            JwTextBoxNumberDecimal_Bid.Text = GetString(data?.Bid);

            // Mirrors GetValue: under CONV, BidOpt shows OptBid; otherwise the plan's Bid appears
            // in both the Bid and BidOpt boxes.
            if (mObjectiveType == EOptTarget.CONV)
            {
                JwTextBoxNumberDecimal_BidOpt.Text = GetString(data?.OptBid);
            }
            else
            {
                JwTextBoxNumberDecimal_BidOpt.Text = GetString(data?.Bid);
            }


            JwTextBoxNumberDecimal_DeepConvBidOpt.Text = GetString(data?.DeepBid);

            JwTextBoxNumberDecimal_JwGroupBox_ROI.Text = data?.RoiTarget;
        }

        /// <summary>
        /// Echoes a whole-link plan. With null data only the labels change. With no conversion info
        /// and a non-CONV target, only the delivery selector and BidOpt are filled from the two
        /// string arguments. Otherwise the Bid and shared delivery boxes are hidden and the slots
        /// are filled from the conversion chains.
        /// </summary>
        public void SetWholeLinkValue(ObjectiveModel data, string aCpcBid, string aDelivery)
        {
            UI();

            if (data == null)
            {
                return;
            }

            if (data.PlanConvertInfoType == null && mObjectiveType != EOptTarget.CONV)
            {
                JwGroupBox_ConvertDelivery.SetSelectedByKey(aDelivery);
                JwTextBoxNumberDecimal_BidOpt.Value = aCpcBid.ToDecimal();
                return;
            }
            else
            {
                JwGroupBox_Bid.Visibility = Visibility.Collapsed;
                JwGroupBox_ConvertDelivery.Visibility = Visibility.Collapsed;
            }

            // The null-conditional passes null when PlanConvertInfoType is missing under CONV, and
            // InitConvertUI then fills nothing.
            InitConvertUI(data.PlanConvertInfoType?.ConvertChainTypes);

        }

        /// <summary>
        /// Fills the two slots and their Tags from stored chain types, so GetWliteListValue can
        /// read them back. Unlike TargetEvent_TargetConvertSelectedEvent, it does not hide boxes or
        /// clear Tags first.
        /// </summary>
        private void InitConvertUI(PlanConvertChainType[] planConvertChainTypes)
        {
            if (planConvertChainTypes == null)
            {
                return;
            }

            if (planConvertChainTypes.Length == 1)
            {
                //判断是否是互动roi的投放逻辑
                if (planConvertChainTypes[0].RoiDeliveryType != null && planConvertChainTypes[0].RoiTarget != null && !planConvertChainTypes[0].RoiTarget.Equals("-1"))
                {
                    JwGroupBox_ConvertBidFirst.Visibility = Visibility.Visible;
                    JwGroupBox_ConvertDeliveryFirst.Visibility = Visibility.Visible;
                    JwGroupBox_ConvertBidSecond.Visibility = Visibility.Visible;
                    JwGroupBox_ConvertDeliverySecond.Visibility = Visibility.Visible;
                    // The numeric ConvertType is cast to EConvertName, and its attached binder
                    // data gives the display name used in titles and Tags.
                    var convertName = ((EConvertName)planConvertChainTypes[0].ConvertType).GetAttachBinderData();
                    JwGroupBox_ConvertBidFirst.TitleText = convertName + "投放出价";
                    JwGroupBox_ConvertDeliveryFirst.SetSelectedByKey(planConvertChainTypes[0].DeliveryType);
                    ConvertBidFirst.Value = planConvertChainTypes[0].TCpa.ToDecimal();
                    JwGroupBox_ConvertBidFirst.Tag = new ConvertItemType()
                    {
                        ConvertType = planConvertChainTypes[0].ConvertType.ToInt(),
                        ConvertTypeName = convertName
                    };

                    JwGroupBox_ConvertBidSecond.TitleText = "互动率成本效果出价";
                    JwGroupBox_ConvertDeliverySecond.SetSelectedByKey(planConvertChainTypes[0].RoiDeliveryType);
                    ConvertBidSecond.Value = planConvertChainTypes[0].RoiTarget.ToDecimal();
                    JwGroupBox_ConvertBidSecond.Tag = new ConvertItemType()
                    {
                        ConvertType = planConvertChainTypes[0].ConvertType.ToInt(),
                        ConvertTypeName = "互动率成本效果出价"
                    };
                    return;
                }


            }

            // All other cases fill the slots by index, so chains beyond the second are ignored.
            // Unlike the single-chain branch above, the ROI test here also rejects a
            // RoiDeliveryType of 0.
            for (int i = 0; i < planConvertChainTypes.Length; i++)
            {
                var convertName = ((EConvertName)planConvertChainTypes[i].ConvertType).GetAttachBinderData();

                if (i == 0)
                {
                    JwGroupBox_ConvertBidFirst.TitleText = convertName + "投放出价";
                    JwGroupBox_ConvertBidFirst.Tag = new ConvertItemType()
                    {
                        ConvertType = planConvertChainTypes[i].ConvertType.ToInt(),
                        ConvertTypeName = convertName
                    };

                    // Each slot's order of checks is ROI fields, then a CvrRatio other than "-1",
                    // then plain TCpa. For example, RoiDeliveryType 0 with RoiTarget "2.5" skips
                    // the ROI case and falls through to the CvrRatio or TCpa check.
                    if (planConvertChainTypes[i].RoiDeliveryType != null && planConvertChainTypes[i].RoiDeliveryType != 0 && planConvertChainTypes[i].RoiTarget != null && !planConvertChainTypes[i].RoiTarget.Equals("-1"))
                    {
                        JwGroupBox_ConvertDeliveryFirst.SetSelectedByKey(planConvertChainTypes[i].RoiDeliveryType);
                        ConvertBidFirst.Value = planConvertChainTypes[i].RoiTarget.ToDecimal();
                        // The Tag is replaced with the RoiTarget name so GetWliteListValue sends
                        // this value back to RoiTarget. The title keeps the conversion name.
                        JwGroupBox_ConvertBidFirst.Tag = new ConvertItemType()
                        {
                            ConvertType = planConvertChainTypes[i].ConvertType.ToInt(),
                            ConvertTypeName = "互动率成本效果出价"
                        };
                    }
                    else
                    {
                        if (planConvertChainTypes[i].CvrRatio != null && !planConvertChainTypes[i].CvrRatio.Equals("-1"))
                        {
                            JwGroupBox_ConvertBidFirst.TitleText = convertName + "投放互动率";
                            JwGroupBox_ConvertDeliveryFirst.SetSelectedByKey(planConvertChainTypes[i].DeliveryType);
                            ConvertBidFirst.Value = planConvertChainTypes[i].CvrRatio.ToDecimal();
                            // Adding the CvrRatio text to the name makes GetWliteListValue's
                            // Contains check send the value back to CvrRatio. The delivery
                            // selector is locked, as in TargetEvent_TargetConvertSelectedEvent.
                            JwGroupBox_ConvertBidFirst.Tag = new ConvertItemType()
                            {
                                ConvertType = planConvertChainTypes[i].ConvertType.ToInt(),
                                ConvertTypeName = convertName + "深度互动成本效果出价"
                            };
                            JwGroupBox_ConvertDeliveryFirst.IsEnabled = false;

                        }
                        else
                        {
                            JwGroupBox_ConvertDeliveryFirst.SetSelectedByKey(planConvertChainTypes[i].DeliveryType);
                            ConvertBidFirst.Value = planConvertChainTypes[i].TCpa.ToDecimal();
                        }
                    }


                    JwGroupBox_ConvertBidFirst.Visibility = Visibility.Visible;
                    JwGroupBox_ConvertDeliveryFirst.Visibility = Visibility.Visible;
                }

                if (i == 1)
                {
                    JwGroupBox_ConvertBidSecond.TitleText = convertName + "投放出价";
                    JwGroupBox_ConvertBidSecond.Tag = new ConvertItemType()
                    {
                        ConvertType = planConvertChainTypes[i].ConvertType.ToInt(),
                        ConvertTypeName = convertName
                    };

                    // Same checks as the first slot, except that the ROI case here also replaces
                    // the title.
                    if (planConvertChainTypes[i].RoiDeliveryType != null && planConvertChainTypes[i].RoiDeliveryType != 0 && planConvertChainTypes[i].RoiTarget != null && !planConvertChainTypes[i].RoiTarget.Equals("-1"))
                    {
                        JwGroupBox_ConvertBidSecond.TitleText = "互动率成本效果出价";
                        JwGroupBox_ConvertDeliverySecond.SetSelectedByKey(planConvertChainTypes[i].RoiDeliveryType);
                        ConvertBidSecond.Value = planConvertChainTypes[i].RoiTarget.ToDecimal();
                        JwGroupBox_ConvertBidSecond.Tag = new ConvertItemType()
                        {
                            ConvertType = planConvertChainTypes[i].ConvertType.ToInt(),
                            ConvertTypeName = "互动率成本效果出价"
                        };
                    }
                    else
                    {
                        if (planConvertChainTypes[i].CvrRatio != null && !planConvertChainTypes[i].CvrRatio.Equals("-1"))
                        {
                            JwGroupBox_ConvertBidSecond.TitleText = convertName + "投放互动率";
                            JwGroupBox_ConvertDeliverySecond.SetSelectedByKey(planConvertChainTypes[i].DeliveryType);
                            ConvertBidSecond.Value = planConvertChainTypes[i].CvrRatio.ToDecimal();
                            JwGroupBox_ConvertBidSecond.Tag = new ConvertItemType()
                            {
                                ConvertType = planConvertChainTypes[i].ConvertType.ToInt(),
                                ConvertTypeName = convertName + "深度互动成本效果出价"
                            };
                            JwGroupBox_ConvertDeliverySecond.IsEnabled = false;
                        }
                        else
                        {
                            JwGroupBox_ConvertDeliverySecond.SetSelectedByKey(planConvertChainTypes[i].DeliveryType);
                            ConvertBidSecond.Value = planConvertChainTypes[i].TCpa.ToDecimal();
                        }
                    }


                    JwGroupBox_ConvertBidSecond.Visibility = Visibility.Visible;
                    JwGroupBox_ConvertDeliverySecond.Visibility = Visibility.Visible;
                }
            }
        }

        /// <summary>
        /// Turns a nullable double into text box content: null gives an empty string, and any other
        /// value uses the default ToString, so 12.5 becomes "12.5" under the current culture.
        /// </summary>
        private string GetString(double? value)
        {
            if (value == null)
            {
                return "";
            }

            return value.ToString();
        }

        public void ShowDeepBid()
        {
        }

        /// <summary>
        /// 设置当前投放方式
        /// </summary>
        /// <param name="aDeliveryMode"></param>
        public void SetDeliveryMode(EDeliveryMode aDeliveryMode)
        {
            // Only stored here. It affects labels the next time UI runs through SetValue or
            // SetWholeLinkValue.
            mDeliveryMode = aDeliveryMode;
        }

        public void SetAcc(long aAccid)
        {
            accid = aAccid;
        }
    }
}
