/*
 * A WPF popup that edits the bid settings of a plan for one account and hands them back as a
 * result list. SetAccountItems fills the account box and records the account id in aid, and
 * changing the account or the optimize target reports aid, cuortype and objectiveType through
 * TargetEvent.ConditionChanged. SetValue loads the first bid of an existing plan into the inputs.
 * GetValue, reached through ResultFilter, reads them back through GetBid, which builds a BidType
 * by optimize target and checks the deep bid against the opt bid.
 */
#region using

using Prilarix.Common;
using Prilarix.Control;
using Prilarix.HuiChuan.Common;
using QuaveNor.Feed;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Feed.Lanmenia.Model;
using QuaveNor.Ellanix;
using static QuaveNor.Ellanix.Account;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

#endregion

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// DeepBidEditor.xaml 的交互逻辑
    /// </summary>
    public partial class DeepBidEditor : UserControlPopup, IResultFilter<List<SelectedIndex<PlanEdit>>>
    {
        /// <summary>
        /// Id of the selected account; it is reported to ConditionChanged and becomes the account
        /// key of the returned SelectedIndex.
        /// </summary>
        private long aid;
        /// <summary>
        /// Only read in this class, so ConditionChanged always receives Base.
        /// </summary>
        private EObjectiveType objectiveType = EObjectiveType.Base;
        /// <summary>
        /// Current optimize target, starting as convert and updated when the target group changes.
        /// </summary>
        private EOptTarget cuortype = EOptTarget.convert;
        /// <summary>
        /// Only its BidStage is read, in GetBid; SetValue declares a local of the same name, so
        /// loading data does not write this field.
        /// </summary>
        private BidType bidType = new BidType();
        public Result<List<SelectedIndex<PlanEdit>>> Result { get; private set; } = new Result<List<SelectedIndex<PlanEdit>>>();
        private List<KeyValueItem> keyValue=new List<KeyValueItem>();

        /// <summary>
        /// Checked and Unchecked share one handler so the first-stage bid box is enabled or
        /// disabled in both directions.
        /// </summary>
        public DeepBidEditor()
        {
            InitializeComponent();
            JwComboBox_Account.SelectionChanged += JwComboBox_Account_SelectionChanged;
          
           
            JwButtonSwitch_SkipFirstStage.Checked += JwButtonSwitch_SkipFirstStage_Checked;
            JwButtonSwitch_SkipFirstStage.Unchecked += JwButtonSwitch_SkipFirstStage_Checked;
        }

        /// <summary>
        /// Only the first account is used; a null or empty list returns and leaves the combo box as
        /// it was.
        /// </summary>
        public void SetAccountItems(List<AccItem> items)
        {

            if (items == null || items.Count <= 0)
            {
                return;
            }
            var curacc = items[0];
            // For an account with Aid 1001 the item key is "1001" and its content reads "[1001]"
            // followed by the account name.
            KeyValueItem kaxcc = new KeyValueItem { Key = curacc.Aid.ToString(), Value = curacc.AName };
            var jwitem = new JwComboBoxItem { Key = curacc.Aid.ToString(), Value = curacc.AName, Content = $"[{curacc.Aid}]{curacc.AName}", Tag = kaxcc };
            JwComboBox_Account.ItemsSource = new List<JwComboBoxItem>() { jwitem };
            // aid is set before SelectedIndex so the SelectionChanged that follows finds the same
            // id and does not raise ConditionChanged.
            aid = jwitem.Key.ToLong();

            JwComboBox_Account.SelectedIndex = 0;
        }



        /// <summary>
        /// Both deep bid groups show when opt is -2 or dm is positive; with opt 0 and dm 0 they
        /// collapse.
        /// </summary>
        private void SetDeliveryMode(int opt,int dm)
        {
            if (opt == -2 || dm > 0)
            {
                JwGroupBox_LBid.Visibility = Visibility.Visible;
                JwGroupBox_DeepBid.Visibility  = Visibility.Visible;
            }
            else
            {
                JwGroupBox_LBid.Visibility = Visibility.Collapsed;
                JwGroupBox_DeepBid.Visibility = Visibility.Collapsed;
            }
        }

        private void JwComboBox_Account_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // An empty AddedItems, as when the selection is cleared, leaves aid unchanged.
            if (e.AddedItems.Count > 0)
            {
                if (e.AddedItems[0] is JwComboBoxItem kvp &&
                    kvp.Tag is KeyValueItem cask)
                {

                    // The id comes from the KeyValueItem in Tag; Convert.ToInt64 throws on a
                    // non-numeric key. ConditionChanged fires only when the id actually changes.
                    if (Convert.ToInt64(cask.Key) != aid)
                    {
                        aid= Convert.ToInt64(cask.Key);
                        TargetEvent.ConditionChanged(aid, cuortype, objectiveType);
                    }


                }
            }
        }

        /// <summary>
        /// The group's key is cast to EOptTarget; a key with no matching case changes no controls
        /// but still updates cuortype and raises ConditionChanged.
        /// </summary>
        private void JwGroupBox_OptimizeTarget_SelectionChanged(KeyValueItem data)
        {
            cuortype = (EOptTarget)System.Convert.ToInt32(data.Key);

            switch (cuortype)
            {
                case EOptTarget.clickrate:

                    JwGroupBox_Delivery.ItemsText = "投放设置(建议不管选择哪一计费，根据需求选择设置都可-也可不设置使用默认设置即可-那么您将获得投放期间获得最多的展现量)";
                    // This Tag is what GetBid casts to EChargeType, so click-rate gives 1 and
                    // click gives 2.
                    JwTextBlock_ChargeType.Tag = 1;
                    JwTextBlock_ChargeType.Text = "【创意展现计费】";
                   
                  
                    StackPanel_PriceSetConvert.Visibility = Visibility.Collapsed;
                    StackPanel_PriceSet.Visibility = Visibility.Visible;
                    JwTextBlock_BidFix.Text = "投标出价(建议不管选择哪一计费，根据需求选择设置都可-也可不设置使用默认设置即可-那么您将获得投放期间获得最多的展现量)";
                    // Click-rate allows a fixed bid from 0.2 and starts at 0.5, while click allows
                    // and starts at 2.
                    JwTextBoxNumberDecimal_BidFix.MinValue = decimal.Parse("0.2");
                    JwTextBoxNumberDecimal_BidFix.Value = decimal.Parse("0.5");
                    break;

                case EOptTarget.click:
                    JwGroupBox_Delivery.ItemsText = "投放设置(建议不管选择哪一计费，根据需求选择设置都可-也可不设置使用默认设置即可-那么您将获得投放期间获得最多的展现量)";
                    JwTextBlock_ChargeType.Tag = 2;
                    JwTextBlock_ChargeType.Text = "【起跳计费】";
                  
                    StackPanel_PriceSetConvert.Visibility = Visibility.Collapsed;
                    StackPanel_PriceSet.Visibility = Visibility.Visible;
                    JwTextBlock_BidFix.Text = "投标出价(建议不管选择哪一计费，根据需求选择设置都可-也可不设置使用默认设置即可-那么您将获得投放期间获得最多的展现量)";
                    JwTextBoxNumberDecimal_BidFix.MinValue = 2;
                    JwTextBoxNumberDecimal_BidFix.Value =2;
                    break;

                case EOptTarget.convert: //  转化优化

                    JwGroupBox_Delivery.ItemsText = "投放设置(预约点击优化)";
                    JwTextBlock_ChargeType.Tag = 1;
                    JwTextBlock_ChargeType.Text = "【创意展现计费】";
                 
                  
                    
                    // Convert swaps in the conversion price panel and leaves the fixed bid bounds
                    // as they were.
                    StackPanel_PriceSetConvert.Visibility = Visibility.Visible;
                    StackPanel_PriceSet.Visibility = Visibility.Collapsed;
                    
                    break;
            }
            TargetEvent.ConditionChanged(aid, cuortype, objectiveType);
        }

        private void JwButtonSwitch_SkipFirstStage_Checked(object sender, RoutedEventArgs e)
        {
            // A null IsChecked counts as unchecked, so the bid box stays enabled.
            if (JwButtonSwitch_SkipFirstStage.IsChecked == true)
            {
                JwTextBoxNumberDecimal_Bid.IsEnabled =false;
            }
            else
            {
                JwTextBoxNumberDecimal_Bid.IsEnabled =true;
            }
        }

        /// <summary>
        /// 对外接口结果
        /// </summary>
        /// <returns></returns>
        public override IResult ResultFilter()
        {
            return GetValue();
        }


        public Result<List<SelectedIndex<PlanEdit>>> GetValue()
        {
            // The tracking call is made before validation, so it is sent even when the result
            // fails.
            Prilarix.HuiChuan.Common.TrackingManager.ClickAsync(ETrackCode.ClickFunc, 1014001L, "投放方式设置", "深度出价");
            try
            {
                if (JwComboBox_Account.SelectedItem == null)
                {
                    return Result.Fail("请选择账户");

                }
                // The converted value is discarded; a non-numeric key throws here and ends in the
                // generic failure below.
                Convert.ToInt32(JwGroupBox_Type.GetSelectedKey());
                var b = GetBid(out ModulePlanEditItem item);
                // A failure from GetBid is returned as it is.
                if (b.State != ResultState.Success) return b;
                var t = new PlanEdit
                {
                    Bids = new BidType[] { item.BidType },
                };
                // The result holds one SelectedIndex with the value 8, the current aid and a
                // single PlanEdit whose only bid is the one GetBid built.
                var idx = new SelectedIndex<PlanEdit>(8, aid, new List<PlanEdit> { t });
                return Result.Success(new List<SelectedIndex<PlanEdit>> { idx });
            }
            catch (Exception ex)
            {
                Prilarix.HuiChuan.Client.Log.Logger.Error("shuju", ex);
                return Result.Fail("shuju错误");
            }
        }

        /// <summary>
        /// 给UI赋值
        /// </summary>
        /// <param name="data"></param>
        public void SetValue(List<SelectedIndex<PlanEdit>> data)
        {
            // Any exception, such as an empty data list or empty Bids, is logged and the rest of
            // the load is skipped; controls already set keep their new values.
            try
            {
                BidType bidType;
                // Only the first entry's first plan is read; a delivery mode other than these two
                // keeps the current SelectedIndex.
                if (data[0].keys[0].DeliveryMode == EDeliveryMode.Accelerate)
                {
                    JwGroupBox_DeliveryMode.SelectedIndex = 1;
                }
                else if (data[0].keys[0].DeliveryMode == EDeliveryMode.Uniform)
                {
                    JwGroupBox_DeliveryMode.SelectedIndex = 2;
                }

                switch (JwGroupBox_DeliveryMode.SelectedIndex)
                {
                    // Index 1 is Accelerate, which hides the F-prefixed skip switch and bid box;
                    // every other index shows them.
                    case 1:
                        JwGroupBox_OptimizeTarget.ItemsText = "分档出价(建议标准品牌推广 系统推荐q)";
                        FJwButtonSwitch_SkipFirstStage.Visibility = Visibility.Collapsed;
                        FJwTextBoxNumberDecimal_Bid.Visibility = Visibility.Collapsed;
                        break;
                    default:
                        JwGroupBox_OptimizeTarget.ItemsText = "分档出价(建议标准品牌推广 系统推荐i)";
                        FJwButtonSwitch_SkipFirstStage.Visibility = Visibility.Visible;
                        FJwTextBoxNumberDecimal_Bid.Visibility = Visibility.Visible;
                        break;
                }

                bidType = new BidType();
                bidType.SkipFirstStage = data[0].keys[0].Bids[0].SkipFirstStage;
                bidType.Bid = data[0].keys[0].Bids[0].Bid;
                bidType.OptBid = data[0].keys[0].Bids[0].OptBid;
                bidType.DeepConvertStrategy = data[0].keys[0].Bids[0].DeepConvertStrategy;
                bidType.DeepBid = data[0].keys[0].Bids[0].DeepBid;

                // A null SkipFirstStage compares unequal to 1, so the switch ends up unchecked.
                JwButtonSwitch_SkipFirstStage.IsChecked = bidType.SkipFirstStage == 1;
                JwTextBoxNumberDecimal_Bid.Value = bidType.Bid.ToDecimal();
                JwTextBoxNumberDecimal_OptBid.Value = bidType.OptBid.ToDecimal();
                // The stored Bid fills both the staged bid box and the fixed bid box.
                JwTextBoxNumberDecimal_BidFix.Value = bidType.Bid.ToDecimal();

                if (bidType.DeepConvertStrategy == 1)
                {
                    JwGroupBox_LBid.ItemsText = "设定博弈力度用数字指定博弈程度，专用以付费优选触发出价。";
                }


                // A null or zero DeepBid fails the comparison, so both deep bid groups collapse.
                JwGroupBox_LBid.Visibility = bidType.DeepBid > 0 ? Visibility.Visible : Visibility.Collapsed;
                JwGroupBox_DeepBid.Visibility = bidType.DeepBid > 0 ? Visibility.Visible : Visibility.Collapsed;


                JwGroupBox_LBid.SetSelectedByKey(bidType.DeepConvertStrategy);
                JwTextBoxNumberDecimal_DeepConvBidOpt.Value = bidType.DeepBid.ToDecimal();


            }
            catch (Exception ex)
            {
                Prilarix.HuiChuan.Client.Log.Logger.Error("数据设置错误", ex);
            }
        }

        private Result<List<SelectedIndex<PlanEdit>>> GetBid(out ModulePlanEditItem item)
        {
            item = new ModulePlanEditItem();
            try
            {
                // The target is read from the group itself, not from cuortype.
                item.OptTarget = (EOptTarget)JwGroupBox_OptimizeTarget.GetSelectedKey().ToInt();
                item.Delivery = (EDelivery)JwGroupBox_Delivery.GetSelectedKey().ToInt();
                int dstype = 0;
                int? bidstype = 1;
                // The key "U" selects deep convert strategy 1; any other key gives 0.
                if (JwGroupBox_LBid.GetSelectedKey().ToString() == "U")
                {
                    dstype = 1;
                }

                // A negative deep bid value turns bidstype to 0 so no deep bid is written; zero is
                // not negative and is still sent as DeepBid 0.
                if (JwTextBoxNumberDecimal_DeepConvBidOpt.Value < 0)
                {
                    bidstype = 0;
                }

                item.ChargeType = (EChargeType)JwTextBlock_ChargeType.Tag.ToInt();
                BidType bidtype = new BidType();
                if (item.OptTarget == EOptTarget.convert)
                {
                    // Skipping the first stage sets stage 2, otherwise stage 1; Bid and OptBid are
                    // taken in both cases.
                    if (JwButtonSwitch_SkipFirstStage.IsChecked == true)
                    {
                        bidtype.SkipFirstStage = new int?(1);
                        bidtype.Bid = new double?(MyConvert.ToDouble( JwTextBoxNumberDecimal_Bid.Value));
                        bidtype.OptBid = new double?(MyConvert.ToDouble( JwTextBoxNumberDecimal_OptBid.Value));
                        bidtype.BidStage = new int?(2);
                    }
                    else
                    {
                        bidtype.SkipFirstStage = new int?(0);
                        bidtype.Bid = new double?(MyConvert.ToDouble( JwTextBoxNumberDecimal_Bid.Value));
                        bidtype.OptBid = new double?(MyConvert.ToDouble( JwTextBoxNumberDecimal_OptBid.Value));
                        bidtype.BidStage = new int?(1);
                    }
                    if (bidstype.HasValue && bidstype.Value > 0)
                    {
                        bidtype.DeepBid = new double?(MyConvert.ToDouble(JwTextBoxNumberDecimal_DeepConvBidOpt.Value));
                        bidtype.DeepConvertStrategy = new int?(dstype);
                    }
                }
                else
                {
                    // Non-convert targets send only the fixed bid at stage 1, with no OptBid or
                    // deep bid.
                    bidtype.Bid = new double?(MyConvert.ToDouble( JwTextBoxNumberDecimal_BidFix.Value));
                    bidtype.BidStage = new int?(1);
                }
                // A positive BidStage on the field overrides the stage chosen above.
                if (this.bidType.BidStage.HasValue)
                {
                    int? bidstage = this.bidType.BidStage;
                    if (bidstage > 0)
                        bidtype.BidStage = this.bidType.BidStage;
                }
                double? deepBid = bidtype.DeepBid;
                if (deepBid.HasValue)
                {
                    deepBid = bidtype.DeepBid;
                    double? optBid = bidtype.OptBid;
                    // A null OptBid makes the comparison false, so no failure. Deep bid 3 against
                    // opt bid 5 fails; 5 against 5 passes.
                    if (deepBid < optBid)
                        return Result.Fail("博弈出价需大于出价");
                }
                // On failure item is still returned, but with its BidType unset.
                item.BidType = bidtype;
                return Result.Success();
            }
            catch (Exception ex)
            {
                Prilarix.HuiChuan.Client.Log.Logger.Error("获取数据错误", ex);
                return Result.Fail("获取数据错误");
            }
        }
    }
}
