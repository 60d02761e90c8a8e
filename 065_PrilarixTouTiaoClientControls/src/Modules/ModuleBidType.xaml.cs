/*
 * Collects a deep-bid choice in a popup. A group box offers the bid options, and a text box takes
 * a deep CPA bid; that box is shown only when the Deep option is picked. GetValue turns the choice
 * into a ModelDeepBid wrapped in a Result, and ResultFilter forwards to it. The EDeepOpt values it
 * produces depend on optType, so SetType must run before GetValue when the nonzero mapping is
 * wanted. SetValue works the other way, loading a saved ModelDeepBid back into the controls.
 */
using Prilarix.Common;
using QuaveNor.Toutiao;
using Prilarix.TouTiao.Client.Controls.Interface;
using Prilarix.TouTiao.Client.Controls.Models;
using System;

namespace Prilarix.TouTiao.Client.Controls.Modules
{
    /// <summary>
    /// ModuleDeepBidType.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleDeepBidType : UserControlPopup, IResultFilter<ModelDeepBid>
    {
        /// <summary>
        /// Chooses the mapping used by GetValue: 0 gives DEEP_OPTIMIZE and DEEP_BID_OPT, and any
        /// other value gives DEEP_OCPC and DEEP_OCPM_OPTIMIZE. It stays 0 until SetType is called.
        /// </summary>
        int optType;

        public Controls.Models.Result<ModelDeepBid> Result { get; private set; }

        public ModuleDeepBidType()
        {
            Result = new Models.Result<ModelDeepBid>();
            InitializeComponent();
            // The bid panel starts hidden and becomes visible only once the handler wired next
            // sees the Deep option selected.
            StackPanel_DeepBid.Visibility = System.Windows.Visibility.Collapsed;
            JwGroupBox_DeepBidType.Selected += JwGroupBox_DeelBidType_Selected;
        }

        public void SetType(int aType)
        {
            optType = aType;
        }

        private void JwGroupBox_DeelBidType_Selected(KeyValueItem a)
        {
            if (a.EqualsKey(QuaveNor.V3.Feed.Toutiao.DeepBidHelper.EOpt.Deep.Name))
            {
                this.StackPanel_DeepBid.Visibility = System.Windows.Visibility.Visible;
            }
            else
            {
                this.StackPanel_DeepBid.Visibility = System.Windows.Visibility.Collapsed;
            }
        }

        public Controls.Models.Result<ModelDeepBid> GetValue()
        {
            ModelDeepBid data = new ModelDeepBid();
            // The bid text is parsed for every branch, but it is only used when the Deep option is
            // selected.
            double douDeepCPA = MyConvert.ToDouble(TextBox_DeepBid.Text.Trim());
            var selectedKey = this.JwGroupBox_DeepBidType.GetSelectedKey();

            if (optType == 0)
            {
                if (QuaveNor.V3.Feed.Toutiao.DeepBidHelper.EOpt.Deep_Active.Name.Equals(selectedKey))
                {
                    data.DeepBidType = EDeepOpt.DEEP_OPTIMIZE;
                    data.DeepCpaBid = null;
                }
                else if (QuaveNor.V3.Feed.Toutiao.DeepBidHelper.EOpt.Deep.Name.Equals(selectedKey))
                {
                    data.DeepBidType = EDeepOpt.DEEP_BID_OPT;
                    // Bids outside 0.1 to 10000 inclusive fail with the shared message, so 0.05 or
                    // 20000 are rejected while 0.1 and 10000 pass. With optType 0 and text "5",
                    // the result is DEEP_BID_OPT with a bid of 5.
                    if (douDeepCPA < 0.1 || douDeepCPA > 10000)
                    {
                        return Result.Fail(QuaveNor.V4.Feed.Toutiao.DeepBidHelper.DeepDouplusOptCheckMessage);
                    }
                    data.DeepCpaBid = douDeepCPA;
                }
                else
                {
                    // Any other selection, including none, falls back to DEEP_NORMAL with no bid.
                    data.DeepBidType = EDeepOpt.DEEP_NORMAL;
                    data.DeepCpaBid = null;
                }
                return Result.Success(data);
            }
            else
            {
                if (QuaveNor.V3.Feed.Toutiao.DeepBidHelper.EOpt.Deep_Active.Name.Equals(selectedKey))
                {
                    data.DeepBidType = EDeepOpt.DEEP_OCPC;
                    data.DeepCpaBid = null;
                }
                else if (QuaveNor.V3.Feed.Toutiao.DeepBidHelper.EOpt.Deep.Name.Equals(selectedKey))
                {
                    // This is the same range check as in the optType 0 branch, except that the
                    // type is set only after the check passes.
                    if (douDeepCPA < 0.1 || douDeepCPA > 10000)
                    {
                        return Result.Fail(QuaveNor.V4.Feed.Toutiao.DeepBidHelper.DeepDouplusOptCheckMessage);
                    }
                    data.DeepBidType = EDeepOpt.DEEP_OCPM_OPTIMIZE;
                    data.DeepCpaBid = douDeepCPA;
                }
                else
                {
                    data.DeepBidType = EDeepOpt.DEEP_NORMAL;
                    data.DeepCpaBid = null;
                }
                return Result.Success(data);
            }

        }

        public override Interface.IResult ResultFilter()
        {
            return GetValue();
        }

        /// <summary>
        /// Both no-bid optimize types map to key 0 and both bid types map to key 1, so the same
        /// controls serve either optType. Any other DeepBidType leaves the controls untouched.
        /// </summary>
        public void SetValue(ModelDeepBid data)
        {
            if (data.DeepBidType == EDeepOpt.DEEP_OPTIMIZE || data.DeepBidType == EDeepOpt.DEEP_OCPC)
            {
                this.StackPanel_DeepBid.Visibility = System.Windows.Visibility.Collapsed;
                JwGroupBox_DeepBidType.SetSelectedByKey(0);
            }
            else if (data.DeepBidType == EDeepOpt.DEEP_BID_OPT || data.DeepBidType == EDeepOpt.DEEP_OCPM_OPTIMIZE)
            {
                this.StackPanel_DeepBid.Visibility = System.Windows.Visibility.Visible;
                JwGroupBox_DeepBidType.SetSelectedByKey(1);
                // A null DeepCpaBid becomes an empty string through Nullable ToString.
                this.TextBox_DeepBid.Text = data.DeepCpaBid.ToString();
            }
            else if (data.DeepBidType == EDeepOpt.DEEP_NORMAL)
            {
                JwGroupBox_DeepBidType.SetSelectedByKey(2);
                this.StackPanel_DeepBid.Visibility = System.Windows.Visibility.Collapsed;
            }
        }
    }
}
