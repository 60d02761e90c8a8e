/*
 * A bid editor popup that wraps an embedded conversion editor (ModuleConvert_Default) and turns
 * its fields into a validated ModuleDeepConvertBidItem. The constructor wires events from the
 * embedded editor and the bid-type group. Those events keep convType and lastBidType current and
 * show or hide the bid rows, with optTarget deciding the layout. optTarget is set only by the
 * two-argument SetValue, so that call should come before GetValue when target-specific rules
 * matter. GetValue validates the conversion first, then the bid fields on a path chosen by
 * optTarget and by whether the conversion's Tag is an AdConvertInfo.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.HuiChuan.Client.Common;
using Prilarix.HuiChuan.Client.Controls.Models;
using Prilarix.HuiChuan.Common;
using QuaveNor.Feed.Lanmenia.Model;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using IResultState = Prilarix.HuiChuan.Client.Controls.ResultState;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// ModuleNewDeepConvertBid.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleNewDeepConvertBid : UserControlPopup, IResultFilter<ModuleDeepConvertBidItem>
    {
        /// <summary>
        /// False means editing. Only then does deep type -2 alone show the deep-bid row.
        /// </summary>
        private bool isCreate = true;

        /// <summary>
        /// Numeric key of the latest bid-type selection, or 0 when the key does not parse.
        /// </summary>
        private int lastBidType = 1;

        /// <summary>
        /// Last conversion type reported by ConvertTypeChangedEvent. Above 0 it shows the bid-type
        /// and deep-bid rows. At 1000 or more, GetValue requires a deep bid.
        /// </summary>
        private int convType = 0;

        /// <summary>
        /// Null until the two-argument SetValue runs. 3 selects the optimized-bid path, and 1 and 2
        /// change the price labels and lower bounds.
        /// </summary>
        private int? optTarget = null;

        public ModuleNewDeepConvertBid(bool isCreate = true)
        {
            InitializeComponent();
            this.isCreate = isCreate;
            Image_click_convertbid.ToolTip = "出价配置点击帮助按钮，了解更多信息！";
            Image_click_deepbid.ToolTip = "深度优化配置点击帮助按钮，了解更多信息！";
            Image_click_ROI.ToolTip = "ROI定向展示小于8000转化时，ROI配置点击帮助按钮，了解更多信息！";

            // Reads convType as last stored by ConvertTypeChangedEvent, so the layout depends on
            // which event has fired most recently.
            ModuleConvert_Default.DeepTypeChangedEvent += (deepType, convertType) =>
            {
                if (optTarget == 3)
                {
                    Grid_ShowDeepBid.Visibility = deepType == 0 ? Visibility.Collapsed : Visibility.Visible;
                    Grid_OptBid.Visibility = deepType == 0 ? Visibility.Collapsed : Visibility.Visible;
                    Grid_BidType.Visibility = Visibility.Visible;
                    if (convType > 0)
                    {
                        Grid_BidType.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        Grid_BidType.Visibility = Visibility.Collapsed;
                    }
                    // Example: editing with deepType -2 and convType 0 shows the row; creating
                    // with convType 0 hides it.
                    Grid_DeepBid.Visibility = (!this.isCreate && deepType == -2) || convType > 0 ? Visibility.Visible : Visibility.Collapsed;
                    return;
                }
                else
                {
                    // Any target other than 3, including null, shows both bid rows and hides the
                    // bid-type and deep-bid rows whatever the deep type.
                    Grid_ShowDeepBid.Visibility = Visibility.Visible;
                    Grid_OptBid.Visibility = Visibility.Visible;
                    Grid_BidType.Visibility = Visibility.Collapsed;
                    Grid_DeepBid.Visibility = Visibility.Collapsed;
                }
            };

            ModuleConvert_Default.ConvertTypeChangedEvent += (deepType, convertType) =>
            {
                // Only the convert type is kept; the deep type passed here is ignored.
                convType = convertType;
            };

            JwGroupBox_BidType.Selected += (item) =>
            {
                var value = item.Key;
                lastBidType = MyConvert.ToInt(value, 0);
                // The ROI row shows only for bid type key "3", the ROI strategy. Any other key
                // hides it, but the ROI text it held is kept.
                Grid_ROIBid.Visibility = value == "3" ? Visibility.Visible : Visibility.Collapsed;
            };

            ModuleConvert_Default.JwGroupBox_EditType.SelectionChanged += (sender, e) =>
            {
                // Key 0 is single editing, which shows the conversion panel and hides the
                // batch-name fields. An unparseable key falls back to 0 and is treated the same
                // way.
                if (MyConvert.ToInt(ModuleConvert_Default.JwGroupBox_EditType.GetSelectedKey(), 0) == 0)
                {
                    ModuleConvert_Default.JwLabel_BatchItem.Visibility = Visibility.Collapsed;
                    ModuleConvert_Default.JwTextBox_NameBatch.Visibility = Visibility.Collapsed;
                    ModuleConvert_Default.StackPanel_Conv.Visibility = Visibility.Visible;
                }
                else
                {
                    ModuleConvert_Default.JwLabel_BatchItem.Visibility = Visibility.Visible;
                    ModuleConvert_Default.JwTextBox_NameBatch.Visibility = Visibility.Visible;
                    ModuleConvert_Default.StackPanel_Conv.Visibility = Visibility.Collapsed;
                }
            };
        }

        public Result<ModuleDeepConvertBidItem> Result
        {
            get
            {
                return result;
            }
            private set
            {
                result = value;
            }
        }
        Result<ModuleDeepConvertBidItem> result = new Result<ModuleDeepConvertBidItem>();

        /// <summary>
        /// The popup host receives the same validated result as a direct GetValue call.
        /// </summary>
        public override IResult ResultFilter()
        {
            return GetValue();
        }

        public Result<ModuleDeepConvertBidItem> GetValue()
        {
            // The tracking click is sent on every call, before any validation.
            TrackingManager.ClickAsync(ETrackCode.APP点击新建定向包页面返回图标, 1007000, "modulenewdeepconvertbid/getvalue", "模块新建定向包获取值");

            var conv = ModuleConvert_Default.GetValue();
            // A conversion failure is returned with its own messages, and no bid is checked.
            if (conv.State != IResultState.Success)
            {
                return Result.Fail(conv.Fails);
            }

            #region 价格校验

            double? bid = null;

            int? optType = null;

            double? optBid = null;
            double? deepBid = null;
            string roiTarget = null;

            // An indeterminate (null) checkbox counts as not applied.
            var apply = apply_All.IsChecked ?? false;

            if (conv.Data.Tag is AdConvertInfo)
            {
                if (optTarget == 3)
                {
                    // On target 3 the plain bid is fixed at 0.20, and the user's amount goes into
                    // optBid instead. Example: text "5" gives optBid 5 and passes; empty text
                    // parses to 0 and fails.
                    var defaultBid = 0.20;
                    bid = defaultBid;

                    optBid = MyConvert.ToDouble(JwTextBox_OptBid.Text, 0d);
                    if (optBid < 1 || optBid > 2999.99)
                    {
                        return Result.Fail("*优化目标出价有误，请检查；合理范围应为1-2999.99");
                    }

                    optType = JwGroupBox_BidType.GetSelectedKey<int>();
                    if (this.convType >= 1000)
                    {
                        deepBid = MyConvert.ToDouble(JwTextBox_DeepBid.Text, 0d);
                        // The deep bid must be strictly greater. Example: optBid 10 with deep bid
                        // 10 fails, and an empty deep-bid box parses to 0 and fails.
                        if (deepBid <= optBid)
                        {
                            return Result.Fail("*深度转化出价有误，请检查；深度转化出价应大于优化目标出价");
                        }
                    }
                    if (optType == 3)
                    {
                        // The ROI is kept as the raw text, and only its parsed value is
                        // range-checked. Unparseable text parses to 0 and fails.
                        roiTarget = JwTextBox_ROIBid.Text;
                        if (MyConvert.ToDouble(roiTarget, 0d) < 0.01 || MyConvert.ToDouble(roiTarget, 0d) > 1000d)
                        {
                            return Result.Fail("ROI定向展示小于8000转化时，ROI配置点击帮助按钮，了解更多信息！");
                        }
                    }
                }
                else
                {
                    // The same text box holds the plain bid on this path. Example: "1.5" fails
                    // when optTarget is 1 but passes when it is 2 or null.
                    bid = MyConvert.ToDouble(JwTextBox_OptBid.Text, 0d);
                    // Target 1 needs at least 2. Every other target, and null, needs at least
                    // 0.20.
                    if (optTarget == 1)
                    {
                        if (bid < 2)
                        {
                            return Result.Fail("*价格有误，请检查；合理范围应为2-2999.99");
                        }
                    }
                    else
                    {
                        if (bid < 0.20)
                        {
                            return Result.Fail("价格有误，请检查；合理范围应为0.20-2999.99");
                        }
                    }
                }
            }
            else
            {
                // Without an AdConvertInfo tag and with target 3, no bid is read or checked, and
                // every bid field stays null.
                if (optTarget != 3)
                {
                    bid = MyConvert.ToDouble(JwTextBox_OptBid.Text, 0d);
                    if (optTarget == 1)
                    {
                        if (bid < 2)
                        {
                            return Result.Fail("*价格有误，请检查；合理范围应为2-2999.99");
                        }
                    }
                    else
                    {
                        if (bid < 0.20)
                        {
                            return Result.Fail("价格有误，请检查；合理范围应为0.20-2999.99");
                        }
                    }
                }
            }
            #endregion

            // Fields not set on the chosen path stay null. LBidType is filled only on the target-3
            // AdConvertInfo path.
            var item = new ModuleDeepConvertBidItem
            {
                Bid = bid,
                OptBid = optBid,
                LBidType = optType,
                DeepBid = deepBid,
                RoiTarget = roiTarget,
                Conv = conv.Data,
                IsChecked = apply
            };

            return Result.Success(item);
        }

        /// <summary>
        /// Null data is ignored. Each bid field is overwritten only when it has a value, so absent
        /// values leave the control's previous text in place. optTarget is not changed.
        /// </summary>
        public void SetValue(ModuleDeepConvertBidItem data)
        {
            if (data == null)
            {
                return;
            }

            ModuleConvert_Default.SetValue(data.Conv);

            if (data.LBidType != null)
            {
                JwGroupBox_BidType.SetSelectedByKey(data.LBidType.Value.ToString());
            }
            if (data.OptBid != null)
            {
                JwTextBox_OptBid.Text = data.OptBid.Value.ToString();
            }
            if (data.DeepBid != null)
            {
                JwTextBox_DeepBid.Text = data.DeepBid.Value.ToString();
            }
            if (!string.IsNullOrEmpty(data.RoiTarget))
            {
                JwTextBox_ROIBid.Text = data.RoiTarget.ToString();
            }

            apply_All.IsChecked = data.IsChecked;
        }

        /// <summary>
        /// Restores the same fields as the one-argument overload and also stores optTarget. The
        /// conversion editor is filled first, so any DeepTypeChangedEvent raised during that call
        /// sees the previous optTarget.
        /// </summary>
        public void SetValue(ModuleDeepConvertBidItem data, int? optTarget)
        {
            if (data == null)
            {
                return;
            }

            ModuleConvert_Default.SetValue(data.Conv);

            this.optTarget = optTarget;

            if (data.LBidType != null)
            {
                JwGroupBox_BidType.SetSelectedByKey(data.LBidType.Value.ToString());
            }
            if (data.OptBid != null)
            {
                JwTextBox_OptBid.Text = data.OptBid.Value.ToString();
            }
            if (data.DeepBid != null)
            {
                JwTextBox_DeepBid.Text = data.DeepBid.Value.ToString();
            }
            if (!string.IsNullOrEmpty(data.RoiTarget))
            {
                JwTextBox_ROIBid.Text = data.RoiTarget.ToString();
            }

            apply_All.IsChecked = data.IsChecked;

            // Targets 1 and 2 show the plain Bid in the optimized-bid box, because GetValue reads
            // the bid from that box on those paths. data.Bid must be non-null here, or .Value
            // throws.
            if (optTarget == 2)
            {
                JwTextBox_OptBid.Text = data.Bid.Value.ToString();
                Grid_OptBid.Visibility = Visibility.Visible;
                Image_click_convertbid.ToolTip = "智能触达通投放落地页设置请参考：https://docs.example/guide/landing-page";
                PriceText_Head.Content = "设置最高";
                // The label range matches GetValue's lower bound of 0.20 for this target.
                PriceText_Tail.Content = "元（0.2-2999.99）";
                apply_All.Content = "批量应用至智能触达通";
            }
            if (optTarget == 1)
            {
                JwTextBox_OptBid.Text = data.Bid.Value.ToString();
                Grid_OptBid.Visibility = Visibility.Visible;
                Image_click_convertbid.ToolTip = "引流广告设置不同的落地页可获得更好的引流效果，可在创意编辑时查看相关教程。";
                PriceText_Head.Content = "落地页出价";
                // The label range matches GetValue's lower bound of 2 for target 1.
                PriceText_Tail.Content = "元（2-2999.99）";
                apply_All.Content = "批量应用至引流广告";
            }
        }
    }
}
