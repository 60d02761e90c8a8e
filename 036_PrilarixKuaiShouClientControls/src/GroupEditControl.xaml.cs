/*
 * Edits one ad group in a popup, where account, app, scope, speed, optimisation target, bid,
 * budget, schedule, gift card and targeting are chosen through child controls, and GetValue turns
 * them into a single GroupEdit wrapped for batch submission. Selection handlers keep six private
 * fields (account id, plan type, scope, platform, speed, optimisation target) in step with the UI
 * and, after most changes, pass them to TargetEvent.ConditionChanged. Account selection drives the
 * chain: it loads the app list, whose selection sets appid and the platform, and then
 * LoadActivation queries deep-conversion options to decide which conversion items are shown.
 * SetValue fills the form from an existing group, and its order matters because setting a
 * selection runs the same handlers that later fields depend on. GetValue reads visibility as well
 * as values, so what it returns depends on the state those handlers left behind.
 */
using Prilarix.Common;
using Prilarix.Control;
using QuaveNor;
using QuaveNor.Feed.Kuaishou;
using QuaveNor.Feed.Kuaishou.Model;
using QuaveNor.Ellanix.V4;
using static QuaveNor.Ellanix.V4.Account;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using FeedManager = KuaiShouClient.Data.KuaiShouDataHelper;
using Group = QuaveNor.Feed.Kuaishou.Group;
using EOpState = Prilarix.KuaiShou.Client.Controls.ResultState;

namespace Prilarix.KuaiShou.Client.Controls
{
    /// <summary>
    /// GroupEditControl.xaml 的交互逻辑
    /// </summary>
    public partial class GroupEditControl : UserControlPopup, IResultFilter<List<SelectedIndex<GroupEdit>>>
    {
        /// <summary>
        /// 当前选中的账户id
        /// </summary>
        private long accountid;

        /// <summary>
        /// 营销目的方式(2.程序化)
        /// </summary>
        private EPlanType ePlanType = EPlanType.Personal;
        /// <summary>
        /// 投放范围
        /// </summary>
        private EScope eScope;

        /// <summary>
        /// 当前选中的平台类型
        /// </summary>
        private EPlatType ePlatType;

        /// <summary>
        /// 投放速度(1.均衡投放 3.优先跑量)
        /// </summary>
        private ESpeed eSpeed = ESpeed.SmoothBudgetPacing;
        /// <summary>
        /// 优化目标类型
        /// </summary>
        private EOcpxActionType eocpxActionType;
        /// <summary>
        /// 当前选中AppId
        /// </summary>
        private long? appid;

        /// <summary>
        /// 批量执行数量
        /// </summary>
        private int Quantity { get; set; } = 1;

        /// <summary>
        /// 返回结果
        /// </summary>
        public Result<List<SelectedIndex<GroupEdit>>> Result { get; private set; } = new Result<List<SelectedIndex<GroupEdit>>>();

        /// <summary>
        /// Wires the selection handlers and hides the sections that depend on later choices, so a
        /// fresh control shows only what applies before any account is chosen.
        /// </summary>
        public GroupEditControl()
        {
            InitializeComponent();
            // Subscribed here as well as in Loaded, so platform changes reach the control even
            // before it is first loaded.
            TargetEvent.PlatTypeChangedEvent += RloadPlatTypeChangedEvent;
            this.Loaded += (sender, e) =>
            {
                // Removing before adding keeps exactly one registration; a Loaded that only added
                // would make each platform change run the handler twice after the constructor's
                // subscription.
                TargetEvent.PlatTypeChangedEvent -= RloadPlatTypeChangedEvent;
                TargetEvent.PlatTypeChangedEvent += RloadPlatTypeChangedEvent;
            };
            this.Unloaded += (sender, e) =>
            {
                // Unsubscribing on Unloaded stops a detached control from reacting to platform
                // changes; a later Loaded registers it again.
                TargetEvent.PlatTypeChangedEvent -= RloadPlatTypeChangedEvent;
            };

            // These sections start hidden and are revealed only by the handlers below: deep
            // conversion by LoadBidType, the schedule grid by the schedule selector, the landing
            // page by the plan type, and the gift card parts by the gift selector and LoadPlatApp.
            JwGroupBox_DeepConvertType.Visibility = Visibility.Collapsed;
            JwGroupBox_DeepBid.Visibility = Visibility.Collapsed;
            Schedule.Visibility = Visibility.Collapsed;
            JwGroupBox_LandingPage.Visibility = Visibility.Collapsed;
            JwGroupBoxItem_BidType_OCPM.Visibility = Visibility.Collapsed;
            JwGroupBox_TargetActionType.Visibility = Visibility.Collapsed;
            JwGroupBox_Code.Visibility = Visibility.Collapsed;

            JwGroupBox_GiftData.Selected += RJwGroupBox_GiftData_Selected;
            AppStore.JwGroupBox_UseAppMarket.SelectionChanged += RJwGroupBox_UseAppMarket_SelectionChanged;

            JwComboBox_Account.SelectionChanged += RAccount_SelectionChanged;
            JwGroupBox_Type.Selected += RJwGroupBox_Type_Selected;
            JwGroupBox_Scope.Selected += RJwGroupBox_Scope_Selected;
            JwGroupBox_Schedule.Selected += RJwGroupBox_Schedule_Selected;

            JwComboBox_App.SelectionChanged += RJwComboBox_App_SelectionChanged;
            JwGroupBox_Speed.Selected += RJwGroupBox_Speed_Selected;
            JwGroupBox_OcpxActionType.Selected += JwGroupBox_OcpxActionType_Selected;

            // The ROI ratio box is shown only when the optimisation target is Roi.
            JwGroupBox_RoiRatio.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Stores the platform from TargetEvent and rebroadcasts the whole condition set, so
        /// listeners get all six values rather than the platform alone.
        /// </summary>
        private void RloadPlatTypeChangedEvent(EPlatType platType)
        {
            this.ePlatType = platType;
            TargetEvent.ConditionChanged(accountid, ePlanType, eScope, ePlatType, eSpeed, eocpxActionType);
        }

        #region 加载账户下拉框
        /// <summary>
        /// 设置账户下拉文本框
        /// </summary>
        public void SetAccountItems(List<AccItem> items)
        {
            // A null or empty list leaves the account combo box and the current account untouched.
            if (items == null || items.Count <= 0) { return; }
            List<JwComboBoxItem> combobxitems = new List<JwComboBoxItem>();
            foreach (AccItem item in items)
            {
                // The Tag carries the account id as Key, which RAccount_SelectionChanged parses
                // back with Convert.ToInt64, so Aid must stay numeric. The display text looks like
                // 123｜Name｜.
                KeyValueItem tag = new KeyValueItem { Key = item.Aid.ToString(), Value = item.AName };
                JwComboBoxItem jwItem = new JwComboBoxItem() { Key = item.Aid.ToString(), Content = item.Aid + "｜" + item.AName + "｜", Tag = tag };
                combobxitems.Add(jwItem);
            }

            // 加载账户项
            this.JwComboBox_Account.SetDataSource(combobxitems);
            // Choosing the first item raises SelectionChanged, so the first account becomes
            // current and its apps and conversion options load.
            JwComboBox_Account.SelectedIndex = 0;
        }
        #endregion
        #region 营销场景
        #region 加载营销场景
        /// <summary>
        /// 加载营销场景
        /// </summary>
        private void LoadScene()
        {
            // Apps are listed with EPlatType.Wechat as the platform argument; each returned item's
            // Tag later supplies the platform in LoadPlatApp.
            List<KeyValueItem> dt = FeedManager.ListApp(accountid, EPlatType.Wechat);
            JwComboBox_App.SetDataSource(dt);
            // Selecting index 0 raises the app SelectionChanged handler, which calls LoadPlatApp
            // to set appid and the platform from that item.
            JwComboBox_App.SelectedIndex = 0;
        }
        #endregion
        #endregion
        #region 投放时间段
        /// <summary>
        /// 投放时间段选择
        /// </summary>
        /// <param name="item"></param>
        private void RJwGroupBox_Schedule_Selected(KeyValueItem item)
        {
            // Key "0" keeps the custom grid hidden; any other key shows it, and GetValue reads the
            // grid only when the selected key is 1.
            if (item.EqualsKey("0"))
            {
                Schedule.Visibility = Visibility.Collapsed;
            }
            else
            {
                Schedule.Visibility = Visibility.Visible;
            }
        }


        #endregion
        #region 设置推荐目的
        /// <summary>
        /// 设置推荐目的
        /// </summary>
        /// <param name="item"></param>
        private void RJwGroupBox_Type_Selected(KeyValueItem item)
        {
            // Convert.ToInt32 throws on a non-numeric key, so every item key of this group box
            // must be an EPlanType number.
            int value = Convert.ToInt32(item.Key);
            // Reselecting the current type returns early, skipping the app reload, the
            // deep-conversion query and the broadcast.
            if ((int)ePlanType == value)
            {
                return;
            }
            ePlanType = (EPlanType)value;
            if (ePlanType == EPlanType.Personal)
            {
                // For Personal plans the platform comes from the selected app, so LoadPlatApp runs
                // before the platform check below.
                this.LoadPlatApp();
                JwGroupBox_LandingPage.Visibility = Visibility.Collapsed;
                JwGroupBox_App.Visibility = Visibility.Visible;
                if (ePlatType == EPlatType.App)
                {
                    JwGroupBox_AppStore.Visibility = Visibility.Visible;
                }

                JwGroupBox_GiftData.Visibility = Visibility.Visible;
                // Replaying the gift handler with the current choice restores the TargetActionType
                // and Code sections that the other branch hides.
                this.RJwGroupBox_GiftData_Selected(JwGroupBox_GiftData.GetSelectedItem());
            }
            else
            {
                // Non-Personal plans use a landing page instead of an app, so the platform is
                // forced to Wechat and every app-related section is hidden.
                ePlatType = EPlatType.Wechat;
                JwGroupBox_App.Visibility = Visibility.Collapsed;
                JwGroupBox_AppStore.Visibility = Visibility.Collapsed;
                JwGroupBox_LandingPage.Visibility = Visibility.Visible;
                JwGroupBox_GiftData.Visibility = Visibility.Collapsed;
                JwGroupBox_TargetActionType.Visibility = Visibility.Collapsed;
                JwGroupBox_Code.Visibility = Visibility.Collapsed;
            }
            // Conversion options depend on the plan type, so they are reloaded before the new
            // conditions are broadcast.
            LoadActivation();
            TargetEvent.ConditionChanged(accountid, ePlanType, eScope, ePlatType, eSpeed, eocpxActionType);
        }


        #endregion
        #region 账户选择
        /// <summary>
        /// 账户选择
        /// </summary>
        private void RAccount_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Only the first added item is used; a selection with no added items leaves accountid
            // unchanged.
            if (e.AddedItems.Count > 0)
            {
                if (e.AddedItems[0] is JwComboBoxItem item)
                {
                    if (item.Tag is KeyValueItem tag)
                    {
                        this.accountid = Convert.ToInt64(tag.Key);

                        // The alliance option is hidden for accounts not whitelisted for
                        // AdvancedCreative.
                        if (!FeedManager.IsWhiteType(this.accountid, EWhiteListType.AdvancedCreative))
                        {
                            JwGroupBoxItem_Alliance.Visibility = Visibility.Collapsed;
                        }

                        // The app list is reloaded for each account selected.
                        this.LoadScene();
                        // LoadScene runs first so the app selection, and with it appid, belongs to
                        // the new account before LoadActivation queries deep-conversion options
                        // with it.
                        LoadActivation();
                        TargetEvent.ConditionChanged(accountid, ePlanType, eScope, ePlatType, eSpeed, eocpxActionType);
                    }
                }
            }
        }

        /// <summary>
        /// 投放范围
        /// </summary>
        /// <param name="item"></param>
        private void RJwGroupBox_Scope_Selected(KeyValueItem item)
        {
            // Key "0" is the default scope; any other key is treated as UnionMedia.
            if (item.EqualsKey("0"))
            {
                eScope = EScope.Default;
                JwGroupBoxItem_LowCost.Visibility = Visibility.Visible;
                JwGroupBoxItem_PhotoClick.Visibility = Visibility.Visible;
            }
            else
            {
                eScope = EScope.UnionMedia;
                // Items are deselected before being hidden so a hidden choice is not left
                // selected; the speed then moves to key 1 and the optimisation target to key
                // 2147483647.
                JwGroupBoxItem_LowCost.IsSelected = false;
                JwGroupBoxItem_LowCost.Visibility = Visibility.Collapsed;
                JwGroupBox_Speed.SetSelectedByKey("1");

                JwGroupBoxItem_PhotoClick.IsSelected = false;
                JwGroupBoxItem_PhotoClick.Visibility = Visibility.Collapsed;
                JwGroupBox_OcpxActionType.SetSelectedByKey("2147483647");
            }
            // LoadActivation also changes the optimisation target selection, so it runs before the
            // broadcast.
            LoadActivation();
            TargetEvent.ConditionChanged(accountid, ePlanType, eScope, ePlatType, eSpeed, eocpxActionType);
        }


        /// <summary>
        /// 程序化加载营销目的，适用于加载接口数据
        /// </summary>
        private void RJwComboBox_App_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Every app change re-derives appid, the platform and the app-store visibility.
            this.LoadPlatApp();
        }

        private void RJwGroupBox_Speed_Selected(KeyValueItem item)
        {
            // MyConvert.ToInt is given 0 as its fallback, and the number is cast straight to
            // ESpeed without a range check.
            int value = MyConvert.ToInt(item.Key, 0);
            this.eSpeed = (ESpeed)value;
            TargetEvent.ConditionChanged(accountid, ePlanType, eScope, ePlatType, eSpeed, eocpxActionType);
        }

        /// <summary>
        /// 程序化加载营销目的，适用于加载接口数据
        /// </summary>
        private void LoadPlatApp()
        {
            // With no JwComboBoxItem selected, nothing changes and no broadcast is sent.
            if (JwComboBox_App.SelectedItem is JwComboBoxItem item)
            {
                // appid comes from the item key with 0 as the fallback; the platform comes from
                // the item's Tag, which must hold an EPlatType value for the cast to succeed.
                appid = MyConvert.ToLong(item.Key, 0);
                ePlatType = (EPlatType)item.KeyValueItem.Tag;
                // App store settings apply only to Personal plans on the App platform, and
                // TargetActionType is shown there only while the gift option key "1" is selected.
                if (ePlatType == EPlatType.App && ePlanType == EPlanType.Personal)
                {
                    JwGroupBox_AppStore.Visibility = Visibility.Visible;
                    if ("1".Equals(JwGroupBox_GiftData.GetSelectedKey()))
                    {
                        JwGroupBox_TargetActionType.Visibility = Visibility.Visible;
                    }
                }
                else
                {
                    JwGroupBox_AppStore.Visibility = Visibility.Collapsed;
                    JwGroupBox_TargetActionType.Visibility = Visibility.Collapsed;
                }
                TargetEvent.ConditionChanged(accountid, ePlanType, eScope, ePlatType, eSpeed, eocpxActionType);
            }
        }


        /// <summary>
        /// 加载激活方式
        /// </summary>
        private void LoadActivation()
        {
            // UnionMedia uses a fixed set of conversion items with no server query; its Personal
            // and other branches differ only in FormSubmit, which is hidden for Personal plans.
            if (eScope == EScope.UnionMedia)
            {
                if (ePlanType == EPlanType.Personal)
                {
                    JwGroupBoxItem_Active.Visibility = Visibility.Visible;
                    JwGroupBoxItem_FormSubmit.Visibility = Visibility.Collapsed;
                    JwGroupBoxItem_Purchase.Visibility = Visibility.Visible;
                    JwGroupBoxItem_FirstdayRoi.Visibility = Visibility.Visible;
                    JwGroupBoxItem_ValidClue.Visibility = Visibility.Collapsed;
                    JwGroupBoxItem_AddWechat.Visibility = Visibility.Collapsed;

                    JwGroupBoxItem_CreditGrant.Visibility = Visibility.Visible;
                    JwGroupBoxItem_WanJian.Visibility = Visibility.Collapsed;
                    JwGroupBoxItem_Register.Visibility = Visibility.Collapsed;
                    JwGroupBoxItem_AdWatchTimes.Visibility = Visibility.Collapsed;
                }
                else
                {
                    JwGroupBoxItem_Active.Visibility = Visibility.Visible;
                    JwGroupBoxItem_FormSubmit.Visibility = Visibility.Visible;
                    JwGroupBoxItem_Purchase.Visibility = Visibility.Visible;
                    JwGroupBoxItem_FirstdayRoi.Visibility = Visibility.Visible;
                    JwGroupBoxItem_ValidClue.Visibility = Visibility.Collapsed;
                    JwGroupBoxItem_AddWechat.Visibility = Visibility.Collapsed;

                    JwGroupBoxItem_CreditGrant.Visibility = Visibility.Visible;
                    JwGroupBoxItem_WanJian.Visibility = Visibility.Collapsed;
                    JwGroupBoxItem_Register.Visibility = Visibility.Collapsed;
                    JwGroupBoxItem_AdWatchTimes.Visibility = Visibility.Collapsed;
                }
                // JwGroupBox_OcpxActionType_Selected maps this key to EOcpxActionType.ActiveOrder
                // with a 0.1 bid minimum.
                JwGroupBox_OcpxActionType.SetSelectedByKey("2147483647");
            }
            else
            {
                // Outside UnionMedia the items come from the account's deep-conversion info; appid
                // is sent only for Personal plans and null otherwise.
                var result = Group.ListDeepConvInfo(accountid, ePlanType == EPlanType.Personal ? appid : null, ePlanType);
                if (result.Status == EStatus.Success)
                {
                    // Each flag shows its item only when it equals 1, and any other value hides
                    // it. On a failed query all ten items keep their previous visibility.
                    JwGroupBoxItem_Active.Visibility = result.Data.IsActivate == 1 ? Visibility.Visible : Visibility.Collapsed;
                    JwGroupBoxItem_FormSubmit.Visibility = result.Data.IsFormSubmit == 1 ? Visibility.Visible : Visibility.Collapsed;
                    JwGroupBoxItem_Purchase.Visibility = result.Data.IsPurchase == 1 ? Visibility.Visible : Visibility.Collapsed;
                    JwGroupBoxItem_FirstdayRoi.Visibility = result.Data.IsFirstdayRoi == 1 ? Visibility.Visible : Visibility.Collapsed;
                    JwGroupBoxItem_ValidClue.Visibility = result.Data.IsValidClue == 1 ? Visibility.Visible : Visibility.Collapsed;
                    JwGroupBoxItem_AddWechat.Visibility = result.Data.IsAddWechat == 1 ? Visibility.Visible : Visibility.Collapsed;

                    JwGroupBoxItem_CreditGrant.Visibility = result.Data.IsCreditGrant == 1 ? Visibility.Visible : Visibility.Collapsed;
                    JwGroupBoxItem_WanJian.Visibility = result.Data.IsWanJian == 1 ? Visibility.Visible : Visibility.Collapsed;
                    JwGroupBoxItem_Register.Visibility = result.Data.IsRegister == 1 ? Visibility.Visible : Visibility.Collapsed;
                    JwGroupBoxItem_AdWatchTimes.Visibility = result.Data.IsAdWatchTimes == 1 ? Visibility.Visible : Visibility.Collapsed;
                }
                // Key "0" is selected whether or not the query succeeded;
                // JwGroupBox_OcpxActionType_Selected maps it to Click.
                JwGroupBox_OcpxActionType.SetSelectedByKey("0");
            }
        }

        private void RJwGroupBox_GiftData_Selected(KeyValueItem item)
        {
            // Key "0" turns the gift card off; any other key shows the code box, and shows
            // TargetActionType only on the App platform.
            if (item.EqualsKey("0"))
            {
                JwGroupBox_TargetActionType.Visibility = Visibility.Collapsed;
                JwGroupBox_Code.Visibility = Visibility.Collapsed;
            }
            else
            {
                if (ePlatType == EPlatType.App)
                {
                    JwGroupBox_TargetActionType.Visibility = Visibility.Visible;
                }
                JwGroupBox_Code.Visibility = Visibility.Visible;
            }
        }

        private void RJwGroupBox_UseAppMarket_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // When the app market is used, only the Action item stays visible and it is selected;
            // otherwise the download and install items return and DownloadStarted is selected, so
            // the box never keeps a hidden choice.
            if ("1".Equals(AppStore.JwGroupBox_UseAppMarket.GetSelectedKey()))
            {
                JwGroupBoxItem_Action.Visibility = Visibility.Visible;
                JwGroupBoxItem_Action.IsSelected = true;
                JwGroupBoxItem_DownloadStarted.Visibility = Visibility.Collapsed;
                JwGroupBoxItem_DownloadFinished.Visibility = Visibility.Collapsed;
                JwGroupBoxItem_Installed.Visibility = Visibility.Collapsed;
            }
            else
            {
                JwGroupBoxItem_Action.Visibility = Visibility.Collapsed;
                JwGroupBoxItem_DownloadStarted.Visibility = Visibility.Visible;
                JwGroupBoxItem_DownloadStarted.IsSelected = true;
                JwGroupBoxItem_DownloadFinished.Visibility = Visibility.Visible;
                JwGroupBoxItem_Installed.Visibility = Visibility.Visible;
            }
        }

        #endregion


        #region 优化目标
        /// <summary>
        /// 优化目标选择
        /// </summary>
        /// <param name="item"></param>
        private void JwGroupBox_OcpxActionType_Selected(KeyValueItem item)
        {
            // Key "0" is click bidding, with a CPC title and a bid range of 0.2 to 100.
            if (item.EqualsKey("0"))
            {
                this.eocpxActionType = EOcpxActionType.Click;
                JwGroupBoxItem_BidType_OCPM.IsSelected = false;
                JwGroupBoxItem_BidType_OCPM.Visibility = Visibility.Collapsed;
                JwGroupBoxItem_BidType_Click.IsSelected = true;
                JwGroupBoxItem_BidType_Click.Visibility = Visibility.Visible;
                JwGroupBox_Bid.TitleText = "CPC出价";
                this.TextBox_Bid.MinValue = 0.2M;
                this.TextBox_Bid.MaxValue = 100;
            }
            else
            {
                // Any other key is conversion bidding with a maximum of 10000. Key 2147483647 is
                // ActiveOrder with a 0.1 minimum, and every other key is Buy with a minimum of 1.
                // GetValue may later lower the maximum to the day budget.
                if (item.EqualsKey("2147483647"))
                {
                    this.eocpxActionType = EOcpxActionType.ActiveOrder;
                }
                else
                {
                    this.eocpxActionType = EOcpxActionType.Buy;
                }
                JwGroupBoxItem_BidType_Click.IsSelected = false;
                JwGroupBoxItem_BidType_Click.Visibility = Visibility.Collapsed;
                JwGroupBoxItem_BidType_OCPM.IsSelected = true;
                JwGroupBoxItem_BidType_OCPM.Visibility = Visibility.Visible;
                JwGroupBox_Bid.TitleText = "CPA出价";
                if (item.EqualsKey("2147483647"))
                {
                    this.TextBox_Bid.MinValue = 0.1M;
                }
                else
                {
                    this.TextBox_Bid.MinValue = 1;
                }
                this.TextBox_Bid.MaxValue = 10000;

            }
            // LoadBidType needs eocpxActionType to be set already, because only Buy shows the
            // deep-conversion boxes.
            LoadBidType();
            // For Roi the ratio box replaces the bid box, and the deep-conversion boxes that
            // LoadBidType may have shown are hidden again.
            if (this.eocpxActionType == EOcpxActionType.Roi)
            {
                JwGroupBox_RoiRatio.Visibility = Visibility.Visible;
                JwGroupBox_Bid.Visibility = Visibility.Collapsed;
                JwGroupBox_DeepConvertType.Visibility = Visibility.Collapsed;
                JwGroupBox_DeepBid.Visibility = Visibility.Collapsed;
            }
            else
            {
                JwGroupBox_Bid.Visibility = Visibility.Visible;
                JwGroupBox_RoiRatio.Visibility = Visibility.Collapsed;
            }
            TargetEvent.ConditionChanged(accountid, ePlanType, eScope, ePlatType, eSpeed, eocpxActionType);
        }

        /// <summary>
        /// 设置出价方式
        /// </summary>
        private void LoadBidType()
        {
            // Both deep-conversion boxes are hidden first, so they stay hidden for every target
            // except Buy, and also when the query fails or returns no types.
            this.JwGroupBox_DeepConvertType.Visibility = Visibility.Collapsed;
            this.JwGroupBox_DeepBid.Visibility = Visibility.Collapsed;
            if (this.eocpxActionType == EOcpxActionType.Buy)
            {
                var result = Group.ListDeepConvInfo(accountid, ePlanType == EPlanType.Personal ? appid : null, ePlanType);
                if (result.Status == EStatus.Success && result.Data.DeepConversionTypes != null && result.Data.DeepConversionTypes.Length > 0)
                {
                    List<KeyValueItem> deepConversionTypekvs = new List<KeyValueItem>();
                    // The placeholder with key "0" comes first; GetValue treats a selected key of
                    // 0 as no deep conversion and skips its bid check.
                    deepConversionTypekvs.Add(new KeyValueItem() { Key = "0", Value = "请选择" });
                    foreach (DeepConvItem deepConversionTypes in result.Data.DeepConversionTypes)
                    {
                        deepConversionTypekvs.Add(new KeyValueItem() { Key = deepConversionTypes.DeepConversionType.ToString(), Value = deepConversionTypes.Desc });
                    }

                    this.JwComboBox_DeepConvertType.SetDataSource(deepConversionTypekvs);
                    this.JwGroupBox_DeepConvertType.Visibility = Visibility.Visible;
                    this.JwGroupBox_DeepBid.Visibility = Visibility.Visible;
                }
            }
        }

        #endregion


        #region IResultFilter<T> 接口
        /// <summary>
        /// 计划创建结果
        /// </summary>
        /// <returns></returns>
        public Result<List<SelectedIndex<GroupEdit>>> GetValue()
        {
            // Checks run in a fixed order and the first failure returns its message; any exception
            // is logged and reported as a generic failure, so callers only ever receive a Result.
            Result<List<SelectedIndex<GroupEdit>>> result;
            try
            {
                if (JwComboBox_Account.SelectedItem == null)
                {
                    result = Result.Fail("请选择账户");
                    return result;
                }
                // The group id comes from the Tag that SetValue stores; with no Tag, 0 is passed
                // as the fallback.
                var groupId = MyConvert.ToLong(JwTextBox_GroupName.Tag, 0);
                // The length and empty checks apply to the trimmed name after ReplaceSpecialChar,
                // not to the raw text.
                var groupName = JwTextBox_GroupName.Text.Trim().ReplaceSpecialChar();
                if (string.IsNullOrEmpty(groupName))
                {
                    result = Result.Fail("请输入广告组名称");
                    return result;
                }
                // The check counts string length, so a 100-character name passes and 101 fails.
                if (groupName.Length > 100)
                {
                    result = Result.Fail("广告名称最多100个字符,一个汉字，字母等于两个字符");
                    return result;
                }
                var value = new GroupEdit();

                // App store values are read only while that section is visible, which LoadPlatApp
                // limits to Personal plans on the App platform.
                if (JwGroupBox_AppStore.Visibility == Visibility.Visible)
                {
                    Result<MAppStore> resultAppStore = this.AppStore.GetValue();
                    if (resultAppStore.State != EOpState.Success)
                    {
                        result = Result.Fail(resultAppStore.Fails);
                        return result;
                    }
                    value.UseAppMarket = resultAppStore.Data.UseAppMarket;
                    value.AppStore = resultAppStore.Data.AppStore;
                }

                value.Speed = JwGroupBox_Speed.GetSelectedKey<int>();

                Result<MBudget> budgetResult = this.Budget.GetValue();
                if (budgetResult.State != EOpState.Success)
                {
                    result = Result.Fail(budgetResult.Fails);
                    return result;
                }
                value.DayBudgetSchedule = budgetResult.Data.DayBudgetSchedule;
                value.DayBudget = budgetResult.Data.DayBudget;
                // The bid ceiling follows the budget. A positive DayBudget becomes the maximum;
                // otherwise today's entry in DayBudgetSchedule is used when it is positive;
                // otherwise the maximum set by the optimisation target stays.
                if (value.DayBudget > 0)
                {
                    this.TextBox_Bid.MaxValue = MyConvert.ToDecimal(value.DayBudget.Value);
                }
                else if (value.DayBudgetSchedule.Length > 0)
                {
                    // DayOfWeek counts Sunday as 0, so it is shifted to a Monday-first index:
                    // Wednesday (3) becomes 2 and Sunday (0) becomes 6. The schedule needs at
                    // least seven entries for this lookup.
                    var day = Convert.ToInt32(DateTime.Now.DayOfWeek);
                    if (day == 0) { day = 6; }
                    else { day = day - 1; }
                    if (value.DayBudgetSchedule[day] > 0)
                    {
                        this.TextBox_Bid.MaxValue = MyConvert.ToDecimal(value.DayBudgetSchedule[day]);
                    }
                }
                // For example, a day budget of 50 with a bid of 60 fails here. The ceiling is
                // written to TextBox_Bid itself, so it remains after GetValue returns.
                if (this.TextBox_Bid.Value > this.TextBox_Bid.MaxValue)
                {
                    result = Result.Fail("出价必须小于等于日预算");
                    return result;
                }

                Result<MEndTime> endTimeResult = this.EndTime.GetValue();
                if (endTimeResult.State != EOpState.Success)
                {
                    result = Result.Fail(endTimeResult.Fails);
                    return result;
                }
                value.BeginTime = endTimeResult.Data.BeginDate;
                value.EndTime = endTimeResult.Data.EndDate;

                // Key 1 uses the custom schedule grid; any other key sends a string of 168 "1"
                // characters.
                if (JwGroupBox_Schedule.GetSelectedKey<int>() == 1)
                {
                    var resultSchedule = Schedule.GetValue();
                    if (resultSchedule.State != EOpState.Success)
                    {
                        result = Result.Fail(resultSchedule.Fails);
                        return result;
                    }
                    value.ScheduleTime = resultSchedule.Data;
                }
                else
                {
                    StringBuilder strBuilder = new StringBuilder();
                    for (int i = 0; i < 168; i++)
                    {
                        strBuilder = strBuilder.Append("1");
                    }
                    value.ScheduleTime = strBuilder.ToString();
                }
                value.ShowMode = JwGroupBox_ShowMode.GetSelectedKey<int>();
                value.BidType = JwGroupBox_BidType.GetSelectedKey<int>();
                // Bid is filled for EBidType.Bid and CpaBid for every other bid type, both from
                // the same text box.
                if (value.BidType == (int)EBidType.Bid)
                {
                    value.Bid = MyConvert.ToDouble(this.TextBox_Bid.Value);
                }
                else
                {
                    value.CpaBid = MyConvert.ToDouble(this.TextBox_Bid.Value);
                }
                // Deep conversion is read only while its box is visible and a type other than the
                // placeholder 0 is chosen. With CpaBid 5, a deep bid of 5 fails, 6 passes and
                // 10001 fails.
                if (this.JwGroupBox_DeepConvertType.Visibility == Visibility.Visible)
                {
                    int deepconvert = this.JwComboBox_DeepConvertType.GetSelectedKey<int>();
                    if (deepconvert != 0)
                    {
                        value.DeepConversionType = deepconvert;
                        value.DeepConversionBid = MyConvert.ToDouble(this.TextBox_DeepBid.Value);
                        if (value.DeepConversionBid <= value.CpaBid || value.DeepConversionBid > 10000)
                        {
                            result = Result.Fail("深度转化出价应大于转化出价且小于1万，且深度转化出价设置后，转化出价最低可出0.01元。");
                            return result;
                        }
                    }
                }
                // The ROI ratio must be positive and is rounded to three decimals, so 1.23456
                // becomes 1.235; CpaBid is then reset to 0.
                if (this.JwGroupBox_RoiRatio.Visibility == Visibility.Visible)
                {
                    if (this.TextBox_RoiRatio.Value <= 0)
                    {

                        result = Result.Fail("售价/成本比应大于0");
                        return result;
                    }
                    value.RoiRatio = MyConvert.ToDouble(decimal.Round(this.TextBox_RoiRatio.Value, 3));
                    value.CpaBid = 0.0;//ROI按售价/成本比出价。优化目标为ROI时出价可填0。
                }
                // Gift data is built only when key "1" is chosen and the gift box's Visibility
                // equals this control's own Visibility.
                if ("1".Equals(JwGroupBox_GiftData.GetSelectedKey()) && (JwGroupBox_GiftData.Visibility == this.Visibility))
                {
                    value.GiftData = new GiftData();
                    // When the TargetActionType box is hidden, Installed is used.
                    if (JwGroupBox_TargetActionType.Visibility == Visibility.Visible)
                    {
                        value.GiftData.TargetActionType = JwGroupBox_TargetActionType.GetSelectedKey<int>();
                    }
                    else
                    {
                        value.GiftData.TargetActionType = (int)ETargetActionType.Installed;
                    }
                    // The code must be non-empty after trimming and cleaning, contain only letters
                    // or digits, and take at most 20 bytes under Encoding.Default.
                    String code = this.JwTextBox_Code.Text.Trim();
                    code = code.ReplaceSpecialChar();
                    if (string.Empty.Equals(code))
                    {
                        result = Result.Fail("线索卡片：【自定义文案】不能为空");
                        return result;
                    }

                    if (!code.IsOnlyLetterOrNumber())
                    {
                        result = Result.Fail("线索卡片：文案只能为字母和数字");
                        return result;
                    }

                    if (Encoding.Default.GetByteCount(code) > 20)
                    {
                        result = Result.Fail("不得超过20字符，且仅支持字母和数字");
                        return result;
                    }
                    value.GiftData.Code = code;
                }

                Result<MTargetTemplate> targetResult = TargetControl_Target.GetValue();
                if (targetResult.State != EOpState.Success)
                {
                    result = Result.Fail(targetResult.Fails);
                    return result;
                }
                // A template id is kept only outside UnionMedia scope, while the targeting itself
                // is always copied.
                if (targetResult.Data.TemplateId != null && eScope != EScope.UnionMedia)
                {
                    value.TemplateId = targetResult.Data.TemplateId;
                }
                value.Target = targetResult.Data.TemplateTarget;
                // The returned GroupEdit is built fresh from the fields gathered on value plus the
                // account, group id and name; IntentionTarget is null when Target.BehaviorInterest
                // is null.
                var item = new GroupEdit()
                {
                    AccountId = accountid,
                    GroupId = groupId,
                    GroupName = groupName,
                    Bid = value.Bid,
                    CpaBid = value.CpaBid,
                    RoiRatio = value.RoiRatio,
                    UseAppMarket = value.UseAppMarket,
                    AppStore = value.AppStore,
                    DeepConversionBid = value.DeepConversionBid,
                    BeginTime = value.BeginTime,
                    EndTime = value.EndTime,
                    ScheduleTime = value.ScheduleTime,
                    DayBudget = value.DayBudget,
                    DayBudgetSchedule = value.DayBudgetSchedule,
                    ShowMode = value.ShowMode,
                    Speed = value.Speed,
                    GiftData = value.GiftData,
                    TemplateId = value.TemplateId,
                    Target = value.Target,
                    IntentionTarget = value.Target.BehaviorInterest?.IntentionTarget
                };
                //3.批量编辑
                var keysValues = new SelectedIndex<GroupEdit>(7, accountid, new List<GroupEdit>() { item });

                //后期条件满足调用埋点
                TrackingManager.ClickAsync(ETrackCode.CreateAdGroup, 1014001L, "快手客户端:Feed:新建广告组", "Feed,Client,Kuaishou");
                // Success wraps one SelectedIndex holding the single edited group.
                result = Result.Success(new List<SelectedIndex<GroupEdit>>() { keysValues });
            }
            catch (Exception e)
            {
                // The exception is logged, and the caller gets a fixed failure message.
                LogTimeManager.Logger.Error("",e);
                result = Result.Fail("建组组异常");
            }
            return result;
        }
        /// <summary>
        /// 结果返回
        /// </summary>
        /// <returns></returns>
        public override IResult ResultFilter()
        {
            // The popup's result path runs the same validation as GetValue.
            return GetValue();
        }

        /// <summary>
        /// 设置计划信息
        /// </summary>
        /// <param name="data"></param>
        public void SetValue(List<SelectedIndex<GroupEdit>> data)
        {
            // Only the first group of the first entry is used. An empty list or any exception
            // stops filling at that point and is only logged.
            try
            {
                var group = data[0].keys[0];
                JwTextBox_Plan.Tag = group.PlanId; /// 计划Id
                // GetValue reads this Tag back as the group id, so an edited group keeps its id.
                JwTextBox_GroupName.Tag = group.GroupId; //广告组Id
                JwTextBox_GroupName.Text = group.GroupName; //广告组名称 


                // A single scene id of 5 selects scope key 1, whose handler sets UnionMedia; any
                // other scene list goes to the scene control.
                if (group.SceneId.Length == 1 && group.SceneId[0] == 5)
                {
                    this.JwGroupBox_Scope.SetSelectedByKey(1);
                }
                else
                {
                    Scene.SetValue(group.SceneId);  //营销场景
                }

                // Selecting the app runs LoadPlatApp, which sets the platform and the app-store
                // visibility that the app-store step below depends on.
                if (group.AppId != null && group.AppId != 0)
                {
                    appid = group.AppId;
                    JwComboBox_App.SetSelectedByKey(group.AppId.ToString());
                }
                else
                {
                    if (!string.IsNullOrEmpty(group.Url))
                    {
                        if (group.Url.StartsWith("https://"))
                        {
                            this.TextBox_LandingPage.Text = group.Url;  //落地页
                        }
                        else
                        {
                            if (group.PageGroupDetail != null)
                            {
                                this.TextBox_LandingPage.Text = group.PageGroupDetail.GroupName;
                            }
                            else
                            {
                                this.TextBox_LandingPage.Text = FeedManager.GetPageGroupName(accountid, MyConvert.ToLong(group.Url, 0));  //落地页
                            }
                        }
                    }
                }


                // A missing ConvertId is passed as 0.
                ConvertTarget.SetValue(group.ConvertId ?? 0);    //转化锁定 

                // App store values are restored only if the section is visible by this point and
                // UseAppMarket is 1.
                if (this.JwGroupBox_AppStore.Visibility == Visibility.Visible)
                {
                    if (group.UseAppMarket != null && group.UseAppMarket == 1)
                    {
                        MAppStore appStore = new MAppStore();
                        appStore.UseAppMarket = group.UseAppMarket.Value;
                        appStore.AppStore = group.AppStore;
                        AppStore.SetValue(appStore); //应用商店定向
                    }
                }


                TargetControl_Target.SetValue(new MTargetTemplate() { TemplateId = group.TemplateId, TemplateTarget = group.Target });  //定向

                // AutoTarget selects target mode key 1; either way the mode box is then disabled,
                // so the mode cannot change while editing.
                if (group.AutoTarget == true)
                {
                    this.TargetControl_Target.Control_TargetCreate.JwGroupBox_TargetMode.SetSelectedByKey("1");
                }




                TargetControl_Target.Control_TargetCreate.JwGroupBox_TargetMode.IsEnabled = false;//选择定向模式设置为不可编辑


                if (group.Speed != null)
                {
                    JwGroupBox_Speed.SetSelectedByKey(group.Speed.Value);  //投放速度
                }

                // A missing DayBudget is passed as 0. BeginTime is read with .Value, so a group
                // without it throws here. The fields that follow are then left unset.
                MBudget budget = new MBudget() { DayBudget = group.DayBudget ?? 0, DayBudgetSchedule = group.DayBudgetSchedule };
                this.Budget.SetValue(budget); //预算


                MEndTime mEndTime = new MEndTime();
                mEndTime.BeginDate = group.BeginTime.Value;
                mEndTime.EndDate = group.EndTime;
                EndTime.SetValue(mEndTime); //时间


                // A custom schedule is selected only when the string has differing characters. An
                // all-"1" string keeps the current selector, while "0011…" selects key 1 and loads
                // the grid.
                if (!string.IsNullOrEmpty(group.ScheduleTime))
                {
                    var areEqual = true;
                    for (int i = 1; i < group.ScheduleTime.Length; i++)
                    {
                        if (!group.ScheduleTime[0].Equals(group.ScheduleTime[i]))
                        {
                            areEqual = false;
                            break;
                        }
                    }
                    if (!areEqual)
                    {
                        JwGroupBox_Schedule.SetSelectedByKey(1);
                        Schedule.SetValue(group.ScheduleTime); //投放时间段
                    }
                }

                if (group.ShowMode != null)
                {
                    JwGroupBox_ShowMode.SetSelectedByKey(group.ShowMode.Value);  //广告样式
                }

                // The optimisation target is set before the bid values, so the bounds and
                // visibility from its selection are in place when the bid is written.
                if (group.OcpxActionType != null)
                {
                    JwGroupBox_OcpxActionType.SetSelectedByKey(group.OcpxActionType.Value);  //优化目标
                }
                // Bid takes precedence, and CpaBid is used only when Bid is null.
                if (group.Bid != null)
                {
                    TextBox_Bid.Value = MyConvert.ToDecimal(group.Bid.Value);
                }
                else if (group.CpaBid != null)
                {
                    TextBox_Bid.Value = MyConvert.ToDecimal(group.CpaBid.Value);
                }

                // A non-zero deep conversion type restores its type and bid, and DeepConversionBid
                // is read with .Value, so it must be present then. Otherwise both deep boxes are
                // hidden.
                if (group.DeepConversionType != null && group.DeepConversionType != 0)
                {
                    JwComboBox_DeepConvertType.SetSelectedByKey(group.DeepConversionType.Value.ToString());
                    TextBox_DeepBid.Value = MyConvert.ToDecimal(group.DeepConversionBid.Value);
                }
                else
                {
                    JwGroupBox_DeepBid.Visibility = Visibility.Collapsed;
                    JwGroupBox_DeepConvertType.Visibility = Visibility.Collapsed;
                }

                // For Roi the ratio replaces the bid box, overriding whatever the earlier steps
                // made visible.
                if (group.OcpxActionType == (int)EOcpxActionType.Roi)
                {
                    JwGroupBox_Bid.Visibility = Visibility.Collapsed;
                    JwGroupBox_DeepConvertType.Visibility = Visibility.Collapsed;
                    JwGroupBox_DeepBid.Visibility = Visibility.Collapsed;
                    TextBox_RoiRatio.Value = MyConvert.ToDecimal(group.RoiRatio);
                    JwGroupBox_RoiRatio.Visibility = Visibility.Visible;
                }

                if (group.UnitType != null)
                {
                    JwGroupBox_UnitType.SetSelectedByKey(group.UnitType.Value);  //交易类型
                }

                // Gift data is restored only when its TargetActionType is non-zero; key "1" turns
                // the gift option on before its action and code are filled.
                if (group.GiftData != null && group.GiftData.TargetActionType != 0)
                {
                    JwGroupBox_GiftData.SetSelectedByKey("1");//是否使用吸粉小游戏
                    JwGroupBox_TargetActionType.SetSelectedByKey(group.GiftData.TargetActionType);
                    JwTextBox_Code.Text = group.GiftData.Code;
                }
            }
            catch (Exception ex)
            {
                LogTimeManager.Logger.Error("设置广告组信息发生异常", ex);
            }
        }
        #endregion
    }
}
