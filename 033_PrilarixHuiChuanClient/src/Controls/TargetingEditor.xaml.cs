/*
 * A popup editor that collects an account and one targeting definition and returns them as a
 * plan-edit result. SetAccountItems fills the account combo box and selects the first account. The
 * selection handler records the account and calls TargetEvent.ConditionChanged only when the
 * account really changes. GetValue reads the delivery-mode group box, takes the targeting from
 * either the feed or the search targeting control, and wraps it with the negative words into one
 * PlanEdit inside a SelectedIndex. SetValue works in reverse: it switches which targeting panel is
 * visible and loads the first targeting, while the search control pulls account IDs and the plan
 * ID through delegates wired in the constructor.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.HuiChuan.Common;
using QuaveNor.Ellanix;
using static QuaveNor.Ellanix.Account;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// TargetingEditor.xaml 的交互逻辑
    /// </summary>
    public partial class TargetingEditor : UserControlPopup, IResultFilter<List<SelectedIndex<SDK.Feed.Lanmenia.Model.PlanEdit>>>
    {
        List<KeyValueItem> items = new List<KeyValueItem>();
        /// <summary>
        /// Currently selected account ID, 0 until SetAccountItems selects one. It suppresses
        /// repeated change notifications and is the account placed into the result.
        /// </summary>
        long lastAccount = 0;
        /// <summary>
        /// This objective and the optimisation target below are passed unchanged to
        /// TargetEvent.ConditionChanged in both places here.
        /// </summary>
        SDK.Feed.Lanmenia.EObjectiveType huichuanObjective = SDK.Feed.Lanmenia.EObjectiveType.Web;
        SDK.Feed.Lanmenia.EOptTarget huichuanOptTarget = SDK.Feed.Lanmenia.EOptTarget.showORclick;
        SDK.Feed.Lanmenia.Model.BidType hcBid = new SDK.Feed.Lanmenia.Model.BidType();
        private int? AddgroupType;
        private long? fools;
        /// <summary>
        /// Null until SetValue copies it from the loaded data; the search control reads it through
        /// GetPlanID.
        /// </summary>
        private long? planId;

        public TargetingEditor()
        {

            InitializeComponent();
            JwComboBox_Account.SelectionChanged += JwComboBox_Account_SelectionChanged;
            // The lambda runs on each call, so it returns the selection at that moment, with each
            // key parsed by ToLong.
            TargetControl_SearTarget.GetAccIDs += () =>
            {
                var selIds = JwComboBox_Account.GetSelectedKvItems();
                List<long> ids = new List<long>();
                foreach (var item in selIds)
                {
                    ids.Add(item.Key.ToLong());
                }
                return ids;
            };
            // The closure reads the field, so a planId set later by SetValue is seen.
            TargetControl_SearTarget.GetPlanID += () => planId;
        }

        public void SetAccountItems(List<AccItem> items)
        {
            #region 获取账户信息
            // A null or empty list leaves the combo box and lastAccount untouched.
            if (items == null || items.Count <= 0) return;

            var kvitems = new List<JwComboBoxItem>();
            foreach (var item in items)
            {
                // This KeyValueItem goes into Tag, and the selection handler reads the account ID
                // from it.
                var kvitem = new KeyValueItem
                {
                    Key = item.Aid.ToString(),
                    Value = item.AName
                };
                // The displayed text joins ID and name, for example an Aid of 123 and name "A"
                // shows "123 A".
                var kv = new JwComboBoxItem
                {
                    Key = item.Aid.ToString(),
                    Value = item.AName,
                    Content = string.Format("{0} {1}", item.Aid, item.AName),
                    Tag = kvitem
                };
                kvitems.Add(kv);
            }
            JwComboBox_Account.SetDataSource(kvitems);

            #region 180445增加默认账户，采用全局默认账户
            //1.设置默认账户
            this.JwComboBox_Account.SelectedIndex = 0;
            // lastAccount is also assigned directly from the selected key, so it holds the first
            // account without depending on the handler.
            var key = JwComboBox_Account.GetSelectedKey();
            this.lastAccount = key.ToLong();
            #endregion
            #endregion
        }


        private void JwComboBox_Account_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Only the first newly added item is considered.
            if (e.AddedItems.Count > 0)
            {
                var item = e.AddedItems[0] as JwComboBoxItem;
                if (item != null)
                {

                    //从数据中获取账户ID
                    var kvitem = item.Tag as KeyValueItem;
                    if (kvitem != null)
                    {
                        // Reselecting the same account returns early, so ConditionChanged fires
                        // only on a real change; a non-numeric key makes Convert.ToInt64 throw.
                        if (Convert.ToInt64(kvitem.Key) == lastAccount)
                        {
                            return;
                        }
                        else
                        {
                            lastAccount = Convert.ToInt64(kvitem.Key);
                        }

                        //账户改变时，定向包类型与账户有联动关系
                        //账户优化目标选择联动改变
                        TargetEvent.ConditionChanged(lastAccount, huichuanOptTarget, huichuanObjective);
                    }
                }
            }
        }
        public Result<List<SelectedIndex<SDK.Feed.Lanmenia.Model.PlanEdit>>> Result { get; private set; } = new Result<List<SelectedIndex<SDK.Feed.Lanmenia.Model.PlanEdit>>>();
        /// <summary>
        /// The popup result is produced by the same validation as GetValue.
        /// </summary>
        public override IResult ResultFilter()
        {
            return GetValue();
        }
        public Result<List<SelectedIndex<SDK.Feed.Lanmenia.Model.PlanEdit>>> GetValue()
        {
            //追踪代码
            TrackingManager.ClickAsync(ETrackCode.PlanOptProgramCreateType, 1014001, "操作", "完成");
            Result<List<SelectedIndex<SDK.Feed.Lanmenia.Model.PlanEdit>>> result;
            try
            {
                // Without a selected account the result fails before any targeting is read.
                if (this.JwComboBox_Account.SelectedItem == null)
                {
                    result = this.Result.Fail("请选择账户");
                    return result;
                }

                // Only Targetings is set on this fresh item; its other properties are copied into
                // the PlanEdit as they were initialised.
                var item = new ModulePlanEditItem();

                //推广范围
                var varDeliveryMode = JwGroupBox_DeliveryMode.GetSelectedKey().ToString();
                // The feed control is read by default. Key "2" replaces the result with the search
                // control's, key "1" reads the feed control again, and any other key keeps the
                // feed result.
                var result1 = TargetControl_Target.GetValue();
                if (varDeliveryMode == "2")
                {
                    result1 = TargetControl_SearTarget.GetValue();
                }
                else if (varDeliveryMode == "1")
                {
                    result1 = TargetControl_Target.GetValue();
                }
                // A targeting failure passes its own Fails on instead of building a plan.
                if (result1.State != ResultState.Success)
                {
                    result = this.Result.Fail(result1.Fails);
                    return result;
                }

                // The null-conditional chain yields null word lists, and then null arrays, when
                // the search control has no negative-word data.
                List<string> mNWords = TargetControl_SearTarget.mNegativeWord?.NegativeWords?.words;
                List<string> mENWords = TargetControl_SearTarget.mNegativeWord?.ExactNegativeWords?.words;

                var target = result1.Data;
                item.Targetings = new List<SDK.Feed.Lanmenia.Model.Targeting> { target };

                // DeliveryMode is the group-box key cast to the enum, so key "2" becomes value 2.
                var modulePlanEditItem = new SDK.Feed.Lanmenia.Model.PlanEdit()
                {
                    Bids = new[] { item.BidType },
                    Budget = item.Budget,
                    ChargeType = item.ChargeType,
                    Delivery = item.Delivery,
                    DeliveryMode = (SDK.Feed.Lanmenia.EDeliveryMode)(varDeliveryMode.ToInt()),
                    EnableAnxt = item.enableAnxt,
                    Index = 0,
                    OptTarget = item.OptTarget,
                    Paused = item.Paused,
                    Schedule = item.Schedule,
                    Targetings = item.Targetings?.ToArray(),
                    TrackArgs = item.TrackArgs,
                    Type = item.Type,
                    NegativeWords = mNWords?.ToArray(),
                    ExactNegativeWords = mENWords?.ToArray(),

                };
                // The single PlanEdit is paired with the constant 8 and lastAccount.
                var value = new SelectedIndex<SDK.Feed.Lanmenia.Model.PlanEdit>(8, this.lastAccount, new List<SDK.Feed.Lanmenia.Model.PlanEdit> { modulePlanEditItem });
                result = this.Result.Success(new List<SelectedIndex<SDK.Feed.Lanmenia.Model.PlanEdit>> { value });
            }
            catch (Exception ex)
            {
                // Any exception is logged and turned into a generic failure result rather than
                // escaping the popup.
                Prilarix.HuiChuan.Client.Log.Logger.Error("获取推广类别参数", ex);
                result = this.Result.Fail("获取推广类别参数失败");
            }
            return result;
        }

        public void SetValue(List<SelectedIndex<SDK.Feed.Lanmenia.Model.PlanEdit>> data)
        {
            try
            {
                // Only data[0].keys[0] is read; an empty list or keys throws, and the catch below
                // logs it. Search selects index 1 and Smart index 0; other modes keep the current
                // selection.
                if (data[0].keys[0].DeliveryMode == SDK.Feed.Lanmenia.EDeliveryMode.Search)
                {
                    JwGroupBox_DeliveryMode.SelectedIndex = 1;
                }
                else if (data[0].keys[0].DeliveryMode == SDK.Feed.Lanmenia.EDeliveryMode.Smart)
                {
                    JwGroupBox_DeliveryMode.SelectedIndex = 0;
                }
                // Panel visibility follows the resulting index, and index 2 shows both panels.
                var curI = JwGroupBox_DeliveryMode.SelectedIndex;
                if (curI.Equals(1))
                {
                    FTargetControl_SearTarget.Visibility = Visibility.Visible;
                    FTargetControl_Target.Visibility = Visibility.Collapsed;
                    // In search mode the search control's auto-targeting and FUnKeyWord parts are
                    // hidden.
                    TargetControl_SearTarget.AutoTargeting.Visibility = Visibility.Collapsed;
                    TargetControl_SearTarget.FUnKeyWord.Visibility = Visibility.Collapsed;
                }
                else if (curI.Equals(0))
                {
                    FTargetControl_SearTarget.Visibility = Visibility.Collapsed;
                    FTargetControl_Target.Visibility = Visibility.Visible;
                    TargetControl_Target.Control_TargetCreate.AutoTargeting.Visibility = Visibility.Collapsed;
                }
                else if (curI.Equals(2))
                {
                    FTargetControl_SearTarget.Visibility = Visibility.Visible;
                    FTargetControl_Target.Visibility = Visibility.Visible;
                }
                var dataItem = data[0].keys[0];
                // planId is set before ConditionChanged and before the controls load, so the
                // GetPlanID delegate already returns it.
                planId = dataItem.PlanId;

                // The notification uses whatever account is currently in lastAccount.
                TargetEvent.ConditionChanged(lastAccount, huichuanOptTarget, huichuanObjective);
                if (dataItem.DeliveryMode == SDK.Feed.Lanmenia.EDeliveryMode.Smart)
                {
                    // Only the first Targeting is loaded, into the control matching the stored
                    // delivery mode.
                    TargetControl_Target.SetValue(dataItem.Targetings[0]);
                }
                else if (dataItem.DeliveryMode == SDK.Feed.Lanmenia.EDeliveryMode.Search)
                {
                    TargetControl_SearTarget.SetValue(dataItem.Targetings[0]);
                }
            }
            catch (Exception ex)
            {
                // Errors are logged only; controls changed before the failure stay as they are.
                Prilarix.HuiChuan.Client.Log.Logger.Error("设置推广类别参数", ex);
            }
        }

    }
}
