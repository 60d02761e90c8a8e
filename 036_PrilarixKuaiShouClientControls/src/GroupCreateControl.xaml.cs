/*
 * A popup form that gathers settings for creating ad groups in bulk under one account and turns
 * them into a single result list. The account, plan type, scope, platform, speed and optimization
 * target are kept in fields. Each handler that changes one of them passes all six to
 * TargetEvent.ConditionChanged, so the targeting section stays in step. Most selection handlers
 * only show or hide sub-sections. GetValue later reads a section only while it is visible, so
 * visibility also decides what goes into the request. GetValue validates the input, fills one
 * template GroupEdit, then copies it once per name per plan, pairing the n-th name of a plan with
 * that plan's n-th link.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Login.V4;
using QuaveNor;
using QuaveNor.Feed.Kuaishou;
using QuaveNor.Feed.Kuaishou.Model;
using QuaveNor.Ellanix.V4;
using static QuaveNor.Ellanix.V4.Account;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Log = Prilarix.KuaiShou.Client.LogHelper;
using GroupDatas = KuaiShouClient.Data.KuaiShouDataHelper;
using Group = QuaveNor.Feed.Kuaishou.Group;
using EResultState = Prilarix.KuaiShou.Client.Controls.ResultState;

namespace Prilarix.KuaiShou.Client.Controls
{
    //批量创建广告组
    public partial class GroupCreateControl : UserControlPopup, IResultFilter<List<SelectedIndex<GroupEdit>>>
    {
        /// <summary>
        /// Stays 0 until an account is chosen in JwComboBox_Account; while it is 0 or less,
        /// GetPlanList returns an empty list without opening the dialog.
        /// </summary>
        private long _account;
        /// <summary>
        /// JwGroupBox_Type_Selected returns early when the chosen key equals this value, so
        /// selecting 推广视频 while it is already current does not rerun that handler's visibility
        /// setup.
        /// </summary>
        private EPlanType _planType = EPlanType.推广视频;
        /// <summary>
        /// Holds the enum default until JwGroupBox_Scope_Selected runs; RefreshOptimization
        /// branches on it.
        /// </summary>
        private EScope _scope;
        private EPlatType _platType;
        private ESpeed _speedValue = ESpeed.均匀投放;
        /// <summary>
        /// Set from the numeric key of the selected optimization item; the value 191 switches both
        /// the form and GetValue from a bid to an ROI ratio.
        /// </summary>
        private EOcpxActionType _optimize;
        /// <summary>
        /// Null until ComboBoxApp sees a selected app; it is passed to ListDeepConvInfo only when
        /// the plan type is 推广视频, and null is passed otherwise.
        /// </summary>
        private long? _selectAppId;
        /// <summary>
        /// Mirrors TextBox_Number and is pushed to the custom-name and link editors, so each plan
        /// gets this many rows.
        /// </summary>
        private int _defaultGroupNum = 1;
        /// <summary>
        /// GetValue builds its return value through this object's Fail and Success methods.
        /// </summary>
        public Result<List<SelectedIndex<GroupEdit>>> Result { get; private set; }
        public GroupCreateControl()
        {
            Result = new Result<List<SelectedIndex<GroupEdit>>>();
            InitializeComponent();

            #region 事件
            // Subscribing here makes the handler active before the first Loaded event.
            TargetEvent.PlatTypeChangedEvent += TargetEvent_PlatTypeChangedEvent;
            this.Loaded += (sender, e) =>
            {
                // The constructor has already subscribed, so removing before adding keeps exactly
                // one subscription each time Loaded fires, including after an Unloaded.
                TargetEvent.PlatTypeChangedEvent -= TargetEvent_PlatTypeChangedEvent;
                TargetEvent.PlatTypeChangedEvent += TargetEvent_PlatTypeChangedEvent;
            };
            this.Unloaded += (sender, e) =>
            {
                // After unloading, platform changes no longer reach this control or trigger its
                // ConditionChanged broadcast.
                TargetEvent.PlatTypeChangedEvent -= TargetEvent_PlatTypeChangedEvent;
            };
            #endregion

            #region 逻辑初始化
            // These sections start hidden; the handlers below reveal them when a choice calls for
            // them, and GetValue skips any that are still hidden.
            JwGroupBox_DeepConvertType.Visibility = Visibility.Collapsed;
            JwGroupBox_DeepBid.Visibility = Visibility.Collapsed;
            Schedule.Visibility = Visibility.Collapsed;
            JwGroupBox_LandingPage.Visibility = Visibility.Collapsed;
            JwGroupBoxItem_BidType_OCPM.Visibility = Visibility.Collapsed;
            JwGroupBox_TargetActionType.Visibility = Visibility.Collapsed;
            JwGroupBox_Code.Visibility = Visibility.Collapsed;

            #endregion

            #region 事件初始化
            JwGroupBox_GiftData.Selected += JwGroupBox_GiftData_Selected;
            GroupLink.JwGroupBox_GroupLink.Selected += JwGroupBox_GroupLink_Selected;
            AppStore.JwGroupBox_UseAppMarket.SelectionChanged += JwGroupBox_UseAppMarket_SelectionChanged;
            JwSelectBox_Plan.ItemsChangeEvent += SelectTargetControl_ItemsChangeEvent;
            #endregion
            #region 计划列表
            // This box shows the chosen plans. Its button callback returns whatever GetPlanList
            // returns from the dialog, and changes to its items raise ItemsChangeEvent, which
            // rebuilds the name and link editors.
            JwSelectBox_Plan.SelectBox.SetStyle = JwSelectBoxStyleTag.Selected;
            JwSelectBox_Plan.SelectBox.ShowCount = false;
            JwSelectBox_Plan.SelectBox.ShowSearch = false;
            JwSelectBox_Plan.SelectBox.SelectionMode = SelectionMode.Multiple;
            JwSelectBox_Plan.SetButton("选择计划", () =>
            {
                return GetPlanList();
            }, false);
            #endregion

            // The handlers are attached after the default visibility is set, so selections made
            // later start from that layout.
            JwComboBox_Account.SelectionChanged += JwComboBox_Account_SelectionChanged;
            JwGroupBox_NameType.Selected += JwGroupBox_NameType_Selected;
            JwGroupBox_Type.Selected += JwGroupBox_Type_Selected;
            TextBox_Number.ValueChanged += TextBox_Number_ValueChanged;
            JwGroupBox_Scope.Selected += JwGroupBox_Scope_Selected;
            JwGroupBox_Schedule.Selected += JwGroupBox_Schedule_Selected;
            JwComboBox_App.SelectionChanged += JwComboBox_App_SelectionChanged;
            JwGroupBox_Speed.Selected += JwGroupBox_Speed_Selected;
            JwGroupBox_OcpxActionType.Selected += JwGroupBox_OcpxActionType_Selected;

            // The flow scene item is cleared and hidden so it cannot be chosen; the ROI box stays
            // hidden until the optimization target 191 is picked.
            Scene.JwGroupBoxItem_Flow.IsSelected = false;
            Scene.JwGroupBoxItem_Flow.Visibility = Visibility.Collapsed;
            JwGroupBox_RoiRatio.Visibility = Visibility.Collapsed;

        }

        //平台类型改变事件
        private void TargetEvent_PlatTypeChangedEvent(EPlatType obj)
        {
            // Stores the platform reported by the targeting section and rebroadcasts the full
            // condition set with it.
            _platType = obj;
            TargetEvent.ConditionChanged(_account, _planType, _scope, _platType, _speedValue, _optimize);
        }

        //刷新账户
        public void SetAccountItems(List<AccItem> items)
        {
            // A null or empty list leaves the account combo box as it was.
            if (items == null || items.Count <= 0)
                return;
            var list = new List<JwComboBoxItem>();
            foreach (var item in items)
            {
                // The Tag carries the account id as the key; the account handler reads the id from
                // this Tag, not from the combo item's own Key.
                var keyValueItem = new KeyValueItem()
                {
                    Key = item.Aid.ToString(),
                    Value = item.AName,
                };
                // The display text joins id and name and then appends 未授权 as literal text, e.g.
                // Aid 123 with name A shows "123-A未授权".
                JwComboBoxItem jwComboBoxItem = new JwComboBoxItem()
                {
                    Key = item.Aid.ToString(),
                    Content = item.Aid + "-" + item.AName + "未授权",
                    Tag = keyValueItem
                };
                list.Add(jwComboBoxItem);
            }
            JwComboBox_Account.SetDataSource(list);
            // Selecting the first item is meant to make it the current account, through
            // JwComboBox_Account_SelectionChanged.
            JwComboBox_Account.SelectedIndex = 0;
        }

        //刷新应用
        private void RefreshApp()
        {
            // Apps are listed for the current account with EPlatType.None instead of _platType;
            // each app item's KeyValueItem.Tag later supplies the platform in ComboBoxApp.
            var items = GroupDatas.ListDirectApp(_account, EPlatType.None);
            JwComboBox_App.SetDataSource(items);
            // Selecting the first app lets JwComboBox_App_SelectionChanged update _selectAppId and
            // _platType.
            JwComboBox_App.SelectedIndex = 0;
        }

        //获取推广计划列表
        private List<KeyValueItem> GetPlanList()
        {
            var result = new List<KeyValueItem>();

            #region 检查账户
            // Plans can only be listed for a chosen account.
            if (_account <= 0)
                return result;
            #endregion

            // The dialog lists the current account's plans filtered by the plan type's integer
            // value, and allows multiple selection and search.
            var button = new ModuleSelectBox() { Width = 360, Height = 400 };
            button.SelectBox.Title = "计划列表";
            button.SelectBox.SetStyle = JwSelectBoxStyleTag.Available;
            button.SelectBox.ShowCount = true;
            button.SelectBox.ShowSearch = true;
            button.SelectBox.SelectionMode = SelectionMode.Multiple;
            button.SetItemsSource(GroupDatas.ListPlan(_account, (int)_planType), true);
            // Only a confirmed dialog returns its selection; cancelling returns a new empty list.
            if (ShellWindow.PopupShowDialog("", button, Window.GetWindow(this)))
            {
                return button.Result.Data;
            }
            return new List<KeyValueItem>();
        }

        #region 控件内的关联事件
        //跳转设置
        private void JwGroupBox_GroupLink_Selected(KeyValueItem obj)
        {
            // Key "1" shows the conversion target section, which GetValue then reads; any other
            // key hides it.
            if (obj.EqualsKey("1"))
            {
                JwGroupBox_Convert.Visibility = Visibility.Visible;
            }
            else
            {
                JwGroupBox_Convert.Visibility = Visibility.Collapsed;
            }
        }

        //投放计划
        private void JwGroupBox_Schedule_Selected(KeyValueItem obj)
        {
            // With key "0" the hour grid is hidden and GetValue fills in a full-week schedule
            // instead.
            if (obj.EqualsKey("0"))//全部投放
            {
                Schedule.Visibility = Visibility.Collapsed;
            }
            else
            {
                Schedule.Visibility = Visibility.Visible;
            }
        }

        //组个数变化事件
        private void TextBox_Number_ValueChanged(object obj, System.Windows.RoutedPropertyChangedEventArgs<string> e)
        {
            try
            {
                // If the cast or an editor update throws, the error is logged and swallowed, so
                // some counts may keep their old values.
                _defaultGroupNum = (int)TextBox_Number.Value;
                AddNameCustom_GroupName.UpdateCount(_defaultGroupNum);
                GroupLink.UpdateCount(_defaultGroupNum);
            }
            catch (Exception ex)
            {
                Log.Error(nameof(TextBox_Number_ValueChanged), ex);
            }
        }

        //计划类型
        private void JwGroupBox_Type_Selected(KeyValueItem item)
        {
            // Convert.ToInt32 throws on a non-numeric key. The early return keeps the chosen plans
            // when the same type is picked again.
            int key = Convert.ToInt32(item.Key);
            if ((int)_planType == key)
                return;
            _planType = (EPlanType)key;
            if (_planType == EPlanType.推广视频)
            {
                // Re-reads the selected app so _selectAppId and _platType match the video plan
                // type before the sections are shown.
                ComboBoxApp();
                JwGroupBox_LandingPage.Visibility = Visibility.Collapsed;
                JwGroupBox_App.Visibility = Visibility.Visible;
                JwGroupBox_Convert.Visibility = Visibility.Visible;
                if (_platType == EPlatType.安卓应用)
                {
                    JwGroupBox_AppStore.Visibility = Visibility.Visible;
                }
                JwGroupBox_GiftData.Visibility = Visibility.Visible;
                // Reapplies the gift-data rules for the current choice now that the section is
                // visible again.
                JwGroupBox_GiftData_Selected(JwGroupBox_GiftData.GetSelectedItem());
            }
            else
            {
                // Other plan types have no app, so the platform is reset; later Android checks in
                // ComboBoxApp and JwGroupBox_GiftData_Selected then stay false.
                _platType = EPlatType.None;
                JwGroupBox_App.Visibility = Visibility.Collapsed;
                JwGroupBox_AppStore.Visibility = Visibility.Collapsed;
                JwGroupBox_LandingPage.Visibility = Visibility.Visible;
                // Uses the same rule as JwGroupBox_GroupLink_Selected: link key 1 shows the
                // conversion target.
                if (GroupLink.JwGroupBox_GroupLink.GetSelectedKey<int>() == 1)
                {
                    JwGroupBox_Convert.Visibility = Visibility.Visible;
                }
                else
                {
                    JwGroupBox_Convert.Visibility = Visibility.Collapsed;
                }

                JwGroupBox_GiftData.Visibility = Visibility.Collapsed;
                JwGroupBox_TargetActionType.Visibility = Visibility.Collapsed;
                JwGroupBox_Code.Visibility = Visibility.Collapsed;
            }
            // The available optimization targets depend on the plan type, so they are refreshed
            // before the new conditions are broadcast.
            RefreshOptimization();
            TargetEvent.ConditionChanged(_account, _planType, _scope, _platType, _speedValue, _optimize);
            // Plans are listed per plan type, so plans chosen under the old type are cleared;
            // setting an empty source is skipped when nothing was chosen.
            if (JwSelectBox_Plan.ItemsSource.Count <= 0)
                return;
            JwSelectBox_Plan.SetItemsSource(new List<KeyValueItem>(), true);
        }

        //创建方式
        private void JwGroupBox_NameType_Selected(KeyValueItem obj)
        {
            string Key;
            Key = obj.Key;
            // Key "1" selects the template editor and any other key selects the per-plan custom
            // editor; GetValue uses the same key test (createType == 1).
            if (string.Equals(Key, "1"))
            {
                AddNameDynamic_GroupName.Visibility = Visibility.Visible;
                AddNameCustom_GroupName.Visibility = Visibility.Collapsed;
            }
            else
            {
                AddNameDynamic_GroupName.Visibility = Visibility.Collapsed;
                AddNameCustom_GroupName.Visibility = Visibility.Visible;
            }
        }

        //账户改变事件
        private void JwComboBox_Account_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Only the first newly added item is used; a change that only removes a selection is
            // ignored.
            if (e.AddedItems.Count > 0)
            {
                JwComboBoxItem item = e.AddedItems[0] as JwComboBoxItem;
                if (item != null)
                {
                    if (item.Tag is KeyValueItem jwItem)
                    {
                        // The id comes from the KeyValueItem stored in the item's Tag, as set up
                        // by SetAccountItems.
                        _account = Convert.ToInt64(jwItem.Key);

                        // Accounts without this whitelist cannot pick 专属投放. The item is hidden for
                        // them and shown again when switching back to a whitelisted account.
                        if (!GroupDatas.IsWhiteList(_account, EWhiteListType.是否有权限复制))
                        {
                            // Visibility is reset on every account change, so the item reappears
                            // when an account that passes the check is chosen.
                            JwGroupBoxItem_Alliance.Visibility = Visibility.Collapsed;
                        }
                        else
                        {
                            JwGroupBoxItem_Alliance.Visibility = Visibility.Visible;
                        }
                        // Plans belong to the previous account, so any chosen ones are cleared.
                        if (JwSelectBox_Plan.ItemsSource.Count > 0)
                        {
                            JwSelectBox_Plan.SetItemsSource(new List<KeyValueItem>(), true);
                        }
                        // RefreshApp runs before RefreshOptimization so that any app selection it
                        // causes is in place when the conversion options are queried with
                        // _selectAppId.
                        RefreshApp();
                        RefreshOptimization();
                        TargetEvent.ConditionChanged(_account, _planType, _scope, _platType, _speedValue, _optimize);
                        // The link section needs the account for its own lookups.
                        GroupLink.SetAccountId(_account);
                    }
                }
            }
        }


        //计划列表改变事件
        private void SelectTargetControl_ItemsChangeEvent()
        {
            // Two separate lists are built because each editor keeps its own items; the link copy
            // also gets an empty-string Tag.
            List<KeyValueItem> listGroupCreate = new List<KeyValueItem>();
            List<KeyValueItem> listLinkList = new List<KeyValueItem>();
            foreach (var item in JwSelectBox_Plan.ItemsSource)
            {
                listGroupCreate.Add(new KeyValueItem()
                {
                    Key = item.Key,
                    Value = item.Value,
                });
                listLinkList.Add(new KeyValueItem()
                {
                    Key = item.Key,
                    Value = item.Value,
                    Tag = "",
                });
            }
            // Both editors rebuild one row group per chosen plan; GetValue later reads names and
            // links by plan key.
            AddNameCustom_GroupName.UpdateItems(listGroupCreate);
            GroupLink.UpdateItems(listLinkList);
        }

        //投放范围
        private void JwGroupBox_Scope_Selected(KeyValueItem obj)
        {
            // Key "0" is regular delivery. Any other key is exclusive delivery, which hides and
            // clears the low-cost and photo-click items, forces speed key "1" and optimization key
            // "258", and puts the link section into its other mode.
            if (obj.EqualsKey("0"))
            {
                _scope = EScope.常规投放;
                JwGroupBoxItem_LowCost.Visibility = Visibility.Visible;
                JwGroupBoxItem_PhotoClick.Visibility = Visibility.Visible;
                GroupLink.SetMode(false);
            }
            else
            {
                _scope = EScope.专属投放;
                JwGroupBoxItem_LowCost.IsSelected = false;
                JwGroupBoxItem_LowCost.Visibility = Visibility.Collapsed;
                JwGroupBox_Speed.SetSelectedByKey("1");
                JwGroupBoxItem_PhotoClick.IsSelected = false;
                JwGroupBoxItem_PhotoClick.Visibility = Visibility.Collapsed;
                JwGroupBox_OcpxActionType.SetSelectedByKey("258");
                GroupLink.SetMode(true);
            }
            // RefreshOptimization also resets the optimization selection to "258" for exclusive
            // scope or "0" otherwise, before the broadcast.
            RefreshOptimization();
            TargetEvent.ConditionChanged(_account, _planType, _scope, _platType, _speedValue, _optimize);
        }

        //应用改变事件
        private void JwComboBox_App_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            ComboBoxApp();
        }

        //投放速度
        private void JwGroupBox_Speed_Selected(KeyValueItem item)
        {
            // The speed key is cast straight to ESpeed, so its numeric values must match the item
            // keys.
            int key = MyConvert.ToInt(item.Key);
            _speedValue = (ESpeed)key;
            TargetEvent.ConditionChanged(_account, _planType, _scope, _platType, _speedValue, _optimize);
        }

        //优化目标
        private void JwGroupBox_OcpxActionType_Selected(KeyValueItem obj)
        {
            // Key "0" means click bidding with a bid range of 0.2 to 100. Any other key uses
            // conversion-cost bidding up to 10000, with a minimum of 0.1 for "258" and 1.0
            // otherwise. For example, key "258" gives a range of 0.1 to 10000.
            _optimize = (EOcpxActionType)MyConvert.ToInt(obj.Key);
            if (obj.EqualsKey("0"))
            {
                JwGroupBoxItem_BidType_OCPM.IsSelected = false;
                JwGroupBoxItem_BidType_OCPM.Visibility = Visibility.Collapsed;
                JwGroupBoxItem_BidType_Click.IsSelected = true;
                JwGroupBoxItem_BidType_Click.Visibility = Visibility.Visible;
                JwGroupBox_Bid.TitleText = "点击出价";
                TextBox_Bid.MinValue = (decimal)0.2;
                TextBox_Bid.MaxValue = (decimal)100.0;
            }
            else
            {
                JwGroupBoxItem_BidType_Click.IsSelected = false;
                JwGroupBoxItem_BidType_Click.Visibility = Visibility.Collapsed;
                JwGroupBoxItem_BidType_OCPM.IsSelected = true;
                JwGroupBoxItem_BidType_OCPM.Visibility = Visibility.Visible;
                JwGroupBox_Bid.TitleText = "预估转化成本";
                if (obj.EqualsKey("258"))
                {
                    TextBox_Bid.MinValue = (decimal)0.1;
                }
                else
                {
                    TextBox_Bid.MinValue = (decimal)1.0;
                }
                TextBox_Bid.MaxValue = (decimal)10000.0;
            }
            // This must run after _optimize is assigned, because it decides whether to show deep
            // conversion from the new value.
            RefreshDeepConversion();
            // Target 191 replaces the bid with an ROI ratio and hides the deep-conversion boxes
            // that RefreshDeepConversion may just have shown.
            if ((int)_optimize == 191)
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

            TargetEvent.ConditionChanged(_account, _planType, _scope, _platType, _speedValue, _optimize);
        }
        #endregion

        #region 方法
        //应用选择处理
        private void ComboBoxApp()
        {
            // With no app selected, nothing changes and no broadcast is sent.
            var selectItem = JwComboBox_App.SelectedItem as JwComboBoxItem;
            if (selectItem != null)
            {
                _selectAppId = MyConvert.ToLong(selectItem.Key);
                // The platform is taken from the item's KeyValueItem.Tag, as produced by
                // ListDirectApp.
                _platType = (EPlatType)selectItem.KeyValueItem.Tag;
                // The app-store section and the target action type apply only to an Android app
                // under a video plan; the action type also needs gift-data key "1".
                if (_platType == EPlatType.安卓应用 && _planType == EPlanType.推广视频)
                {
                    JwGroupBox_AppStore.Visibility = Visibility.Visible;
                    if (("1").Equals(JwGroupBox_GiftData.GetSelectedKey()))
                    {
                        JwGroupBox_TargetActionType.Visibility = Visibility.Visible;
                    }
                }
                else
                {
                    JwGroupBox_AppStore.Visibility = Visibility.Collapsed;
                    JwGroupBox_TargetActionType.Visibility = Visibility.Collapsed;
                }
                TargetEvent.ConditionChanged(_account, _planType, _scope, _platType, _speedValue, _optimize);
            }
        }

        //刷新优化目标
        private void RefreshOptimization()
        {
            // Exclusive scope uses a fixed set of visible targets; its two branches differ only in
            // whether FormSubmit is shown. It then forces key "258".
            if (_scope == EScope.专属投放)
            {
                if (_planType == EPlanType.推广视频)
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
                JwGroupBox_OcpxActionType.SetSelectedByKey("258");
            }
            else
            {
                // Otherwise the service reports which targets the account (and app, for video
                // plans) supports, and a flag of 1 shows the item. If the call fails, the previous
                // visibility stays as it was, but key "0" is still selected.
                var d = Group.ListDeepConvInfo(_account, _planType == EPlanType.推广视频 ? _selectAppId : null, _planType);
                if (d.Status == EStatus.成功)
                {
                    JwGroupBoxItem_Active.Visibility = d.Data.IsActivate == 1 ? Visibility.Visible : Visibility.Collapsed;
                    JwGroupBoxItem_FormSubmit.Visibility = d.Data.IsFormSubmit == 1 ? Visibility.Visible : Visibility.Collapsed;
                    JwGroupBoxItem_Purchase.Visibility = d.Data.IsPurchase == 1 ? Visibility.Visible : Visibility.Collapsed;
                    JwGroupBoxItem_FirstdayRoi.Visibility = d.Data.IsFirstdayRoi == 1 ? Visibility.Visible : Visibility.Collapsed;
                    JwGroupBoxItem_ValidClue.Visibility = d.Data.IsValidClue == 1 ? Visibility.Visible : Visibility.Collapsed;
                    JwGroupBoxItem_AddWechat.Visibility = d.Data.IsAddWechat == 1 ? Visibility.Visible : Visibility.Collapsed;
                    JwGroupBoxItem_CreditGrant.Visibility = d.Data.IsCreditGrant == 1 ? Visibility.Visible : Visibility.Collapsed;
                    JwGroupBoxItem_WanJian.Visibility = d.Data.IsWanJian == 1 ? Visibility.Visible : Visibility.Collapsed;
                    JwGroupBoxItem_Register.Visibility = d.Data.IsRegister == 1 ? Visibility.Visible : Visibility.Collapsed;
                    JwGroupBoxItem_AdWatchTimes.Visibility = d.Data.IsAdWatchTimes == 1 ? Visibility.Visible : Visibility.Collapsed;
                }
                JwGroupBox_OcpxActionType.SetSelectedByKey("0");
            }
        }

        //刷新深度转化目标
        private void RefreshDeepConversion()
        {
            // Both boxes are hidden first and shown again only when the service returns a
            // non-empty list of types.
            JwGroupBox_DeepConvertType.Visibility = Visibility.Collapsed;
            JwGroupBox_DeepBid.Visibility = Visibility.Collapsed;
            // The two excluded targets never offer deep conversion.
            if (_optimize != EOcpxActionType.获取link点击 && _optimize != EOcpxActionType.落地页内实际转化)
            {
                var d = Group.ListDeepConvInfo(_account, _planType == EPlanType.推广视频 ? _selectAppId : null, _planType);
                if (d.Status == EStatus.成功 && d.Data.DeepConversionTypes != null && d.Data.DeepConversionTypes.Length > 0)
                {
                    var list = new List<KeyValueItem>();
                    // Entry "0" (关闭) comes first; GetValue treats a selected key of 0 as no deep
                    // conversion.
                    list.Add(new KeyValueItem() { Key = "0", Value = "关闭" });
                    foreach (var item in d.Data.DeepConversionTypes)
                    {
                        // Each service type becomes an item keyed by its numeric type, which
                        // GetValue later stores as DeepConversionType.
                        list.Add(new KeyValueItem() { Key = item.DeepConversionType.ToString(), Value = item.Desc });
                    }
                    JwComboBox_DeepConvertType.SetDataSource(list);
                    JwGroupBox_DeepConvertType.Visibility = Visibility.Visible;
                    JwGroupBox_DeepBid.Visibility = Visibility.Visible;
                }
            }
        }

        //刷新投放数据类型
        private void JwGroupBox_GiftData_Selected(KeyValueItem obj)
        {
            // Key "0" hides both inputs. Otherwise the code box is always shown, but the target
            // action type is shown only for Android apps.
            if (obj.EqualsKey("0"))
            {
                JwGroupBox_TargetActionType.Visibility = Visibility.Collapsed;
                JwGroupBox_Code.Visibility = Visibility.Collapsed;
            }
            else
            {
                if (_platType == EPlatType.安卓应用)
                {
                    JwGroupBox_TargetActionType.Visibility = Visibility.Visible;
                }

                JwGroupBox_Code.Visibility = Visibility.Visible;
            }
        }

        //渠道体系选择改变
        private void JwGroupBox_UseAppMarket_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Key "1" leaves only the single action item and selects it; otherwise the three
            // download-stage items are shown with the first one selected, so a visible item is
            // always selected.
            if (("1").Equals(AppStore.JwGroupBox_UseAppMarket.GetSelectedKey()))
            {
                JwGroupBoxItem_Action.Visibility= Visibility.Visible;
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

        #region 构建结果数据

        //构建结果
        public Result<List<SelectedIndex<GroupEdit>>> GetValue()
        {
            // Each validation failure returns early through Result.Fail. Any exception is logged
            // and returned as a generic build failure, so callers never see the exception.
            try
            {
                #region 基础数据验证
                // Account and plans are checked first because every group below is keyed by them.
                if (JwComboBox_Account.SelectedItem == null)
                {
                    return Result.Fail("请选择账户");
                }

                if (JwSelectBox_Plan.ItemsSource.Count <= 0)
                {
                    return Result.Fail("请选择计划");
                }

                //基础参数
                long defaultNum = TextBox_Number.Value;

                // The status is set only when the pause control succeeds and returns 暂停; otherwise
                // it stays null.
                EPutStatus? putStatus = null;
                var pauseResult = Pause.GetValue();
                if (pauseResult.State == EResultState.Success && pauseResult.Data == EPutStatus.暂停)
                    putStatus = EPutStatus.暂停;

                #endregion

                #region 广告组

                //创建方式
                int createType = JwGroupBox_NameType.GetSelectedKey<int>();

                //组内容
                //<推广计划id，广告组列表>
                var plans = new Dictionary<long, List<string>>();
                // Keyed by plan id, like plans. Each list holds URLs, landing-page ids or
                // page-group ids in the same order as the names, so the expansion loop can pair
                // them by index.
                var urls = new Dictionary<long, List<string>>();
                //基础参数
                var baseGroup = new GroupEdit();
                baseGroup.PutStatus = putStatus;

                #region 广告组动态创建
                // Dynamic mode applies one template to every chosen plan, defaultNum times each.
                if (createType == 1)
                {
                    var text = AddNameDynamic_GroupName.GetText();

                    if (string.IsNullOrEmpty(text))
                    {
                        AddNameDynamic_GroupName.Focus();
                        return Result.Fail("广告组名称不能为空");
                    }

                    // Placeholders are replaced once before the loop, and the date and time come
                    // from two separate DateTime.Now reads.
                    var defaultName = text.Replace("{优化目标}", _optimize.ToDesc());
                    defaultName = defaultName.Replace("{%年月日%}", DateTime.Now.ToString("yyyyMMdd"));
                    defaultName = defaultName.Replace("{%时分秒%}", DateTime.Now.ToString("HHmmss"));

                    foreach (var plan in JwSelectBox_Plan.ItemsSource)
                    {
                        // Plans with the same id share one name list, so repeated plan keys have
                        // their names checked against each other.
                        long pId = Convert.ToInt64(plan.Key);
                        if (!plans.ContainsKey(pId))
                        {
                            plans[pId] = new List<string>();
                        }
                        for (int i = 0; i < defaultNum; i++)
                        {
                            // Numbering starts at 1. For example, the template "A{%数字编号%}" with
                            // defaultNum 2 gives "A1" and "A2" per plan. A template without the
                            // number placeholder and defaultNum above 1 repeats the same name and
                            // fails with 相同的名称已存在.
                            string name = defaultName.Replace("{%数字编号%}", (i + 1).ToString());//规则
                            name = StringHelper.ReplaceSpecialChar(name);
                            // The 100-character limit is checked after special characters are
                            // replaced.
                            if (name.Length > 100)
                            {
                                return Result.Fail("名称不能超过100个字符：" + name);
                            }
                            if (plans[pId].Contains(name))
                            {
                                return Result.Fail("相同的名称已存在：" + name);
                            }
                            plans[pId].Add(name);
                        }
                    }
                }
                #endregion
                #region 广告组自定义创建
                else
                {
                    // Custom mode reads names per plan key from the editor; the row counts come
                    // from UpdateCount and UpdateItems.
                    var custom = AddNameCustom_GroupName.GetText();
                    foreach (var item in custom)
                    {
                        long pId = Convert.ToInt64(item.Key);
                        if (!plans.ContainsKey(pId))
                        {
                            plans[pId] = new List<string>();
                        }

                        foreach (var text in item.Value)
                        {
                            // Any empty row fails the whole build instead of being skipped.
                            if (string.IsNullOrEmpty(text))
                            {
                                return Result.Fail("广告组内容不能为空");
                            }

                            if (plans[pId].Contains(text))
                            {
                                return Result.Fail("相同的内容已存在：" + text);
                            }
                            string name = StringHelper.ReplaceSpecialChar(text);
                            if (name.Length > 100)
                            {
                                return Result.Fail("名称不能超过100个字符：" + name);
                            }
                            plans[pId].Add(name);
                        }
                    }
                }
                #endregion

                #endregion

                #region 链接设置
                // Stays 1 when the landing-page section is hidden; it is copied to groups only for
                // the 落地页 plan type.
                int linkType = 1;
                if (JwGroupBox_LandingPage.Visibility == Visibility.Visible)
                {
                    // Links are read only while the landing-page section is visible, which is the
                    // case for non-video plan types.
                    var link = GroupLink.GetValue();
                    if (link.State != EResultState.Success)
                    {
                        return Result.Fail(link.Fails);
                    }

                    linkType = link.Data.LinkType;
                    // Type 1 holds raw URLs. Each must be non-empty and start with "http", which
                    // also covers "https", and must fit in 2000 bytes in the default encoding
                    // after cleaning.
                    if (link.Data.LinkType == 1)
                    {
                        foreach (var linkItem in link.Data.LinkDic)
                        {
                            long pId = Convert.ToInt64(linkItem.Key);
                            if (!urls.ContainsKey(pId))
                            {
                                urls[pId] = new List<string>();
                            }
                            foreach (var item in linkItem.Value)
                            {
                                if (string.IsNullOrEmpty(item))
                                {
                                    return Result.Fail("不能为空");
                                }

                                if (!item.StartsWith("https") && !item.StartsWith("http"))
                                {
                                    return Result.Fail("链接格式不合法");
                                }

                                var url = StringHelper.ReplaceSpecialChar(item);
                                if (System.Text.Encoding.Default.GetByteCount(url) > 2000)
                                {
                                    return Result.Fail("名称不能超过2000个字符：" + url);
                                }


                                urls[pId].Add(url);
                            }
                        }
                    }
                    else
                    {
                        // The other types read selected items whose Tag carries the data. Type 2
                        // stores the landing page id; any other type stores the page-group id,
                        // which is later parsed when linkType is 3.
                        foreach (var linkItem in link.Data.LandingPageDic)
                        {
                            long pId = Convert.ToInt64(linkItem.Key);
                            if (!urls.ContainsKey(pId))
                            {
                                urls[pId] = new List<string>();
                            }
                            foreach (var item in linkItem.Value)
                            {
                                if (link.Data.LinkType == 2)
                                {
                                    var landData = item.Tag as MLandingPageItem;
                                    if (landData == null)
                                    {
                                        return Result.Fail("落地页解析数据失败");
                                    }
                                    urls[pId].Add(landData.Id.ToString());
                                }
                                else
                                {
                                    var landGroupData = item.Tag as MLandingPageGroupItem;
                                    if (landGroupData == null)
                                    {
                                        return Result.Fail("落地页转化组解析数据失败");
                                    }
                                    urls[pId].Add(landGroupData.GroupId);
                                }
                            }
                        }
                    }
                }
                #endregion

                #region 场景
                // The scene must succeed; its value is copied to every group.
                var scene = Scene.GetValue();
                if (scene.State != EResultState.Success)
                {
                    return Result.Fail(scene.Fails);
                }
                baseGroup.SceneId = scene.Data;
                #endregion

                #region 应用
                // The app is required only while its section is visible, and a key of 0 counts as
                // none selected.
                if (JwGroupBox_App.Visibility == Visibility.Visible)
                {
                    baseGroup.AppId = JwComboBox_App.GetSelectedKey<long>();
                    if (baseGroup.AppId == 0)
                    {
                        return Result.Fail("请选择应用");
                    }
                }
                #endregion

                #region 转化目标
                if (JwGroupBox_Convert.Visibility == Visibility.Visible)
                {
                    // A failed conversion target is not an error; ConvertId keeps its default.
                    var convert = ConvertTarget.GetValue();
                    if (convert.State == EResultState.Success)
                        baseGroup.ConvertId = convert.Data;
                }
                #endregion

                #region Android商店
                // The app-store section is shown only for an Android app under a video plan, and
                // its result must then succeed.
                if (JwGroupBox_AppStore.Visibility == Visibility.Visible)
                {
                    var appStore = AppStore.GetValue();
                    if (appStore.State != EResultState.Success)
                    {
                        return Result.Fail(appStore.Fails);
                    }

                    baseGroup.UseAppMarket = appStore.Data.UseAppMarket;
                    baseGroup.AppStore = appStore.Data.AppStore;
                }
                #endregion

                #region 预算

                //投放速度
                baseGroup.Speed = JwGroupBox_Speed.GetSelectedKey<int>();

                // The budget result sets both a flat daily budget and a weekly schedule.
                var budget = Budget.GetValue();
                if (budget.State != EResultState.Success)
                {
                    return Result.Fail(budget.Fails);
                }

                baseGroup.DayBudgetSchedule = budget.Data.DayBudgetSchedule;
                baseGroup.DayBudget = budget.Data.DayBudget;
                // The bid ceiling is lowered to the daily budget. Without one, the bid ceiling is
                // lowered to today's scheduled budget if that value is positive. This ceiling
                // stays on TextBox_Bid after GetValue returns.
                if (baseGroup.DayBudget > 0)
                {
                    TextBox_Bid.MaxValue = MyConvert.ToDecimal(baseGroup.DayBudget);
                }
                else if (baseGroup.DayBudgetSchedule.Length > 0)
                {
                    // DayOfWeek counts from Sunday = 0, while the schedule starts on Monday:
                    // Monday (1) maps to index 0 and Sunday maps to index 6.
                    int week = Convert.ToInt32(DateTime.Now.DayOfWeek);
                    //周日对应最后一天
                    if (week == 0)
                    {
                        week = 6;
                    }
                    else
                    {
                        week--;
                    }
                    if (baseGroup.DayBudgetSchedule[week] > 0)
                    {
                        TextBox_Bid.MaxValue = MyConvert.ToDecimal(baseGroup.DayBudgetSchedule[week]);
                    }
                }

                // The bid is compared with the ceiling, which may just have been lowered to the
                // budget.
                if (TextBox_Bid.Value > TextBox_Bid.MaxValue)
                {
                    return Result.Fail("投出价不能大于日预算");
                }

                #endregion

                #region 投放时间

                var time = EndTime.GetValue();
                if (time.State != EResultState.Success)
                {
                    return Result.Fail(time.Fails);
                }

                baseGroup.BeginTime = time.Data.BeginDate;
                baseGroup.EndTime = time.Data.EndDate;

                // Key 1 takes the hour grid from the Schedule control. Otherwise the schedule is 7
                // × 24 = 168 "1" characters, one for each hour of the week.
                if (JwGroupBox_Schedule.GetSelectedKey<int>() == 1)
                {
                    var plan = Schedule.GetValue();
                    if (plan.State != EResultState.Success)
                    {
                        return Result.Fail(plan.Fails);
                    }

                    baseGroup.ScheduleTime = plan.Data;
                }
                else
                {
                    var planValue = new System.Text.StringBuilder();
                    for (int i = 0; i < 7 * 24; i++)
                    {
                        planValue.Append("1");
                    }
                    baseGroup.ScheduleTime = planValue.ToString();
                }

                #endregion

                #region 出价方式

                baseGroup.ShowMode = JwGroupBox_ShowMode.GetSelectedKey<int>();
                baseGroup.OcpxActionType = (int)_optimize;
                baseGroup.BidType = JwGroupBox_BidType.GetSelectedKey<int>();
                // BidType 2 stores the value as Bid and any other type as CpaBid; the
                // deep-conversion check below compares against CpaBid.
                if (baseGroup.BidType == 2)
                {
                    baseGroup.Bid = MyConvert.ToDouble(TextBox_Bid.Value);
                }
                else
                {
                    baseGroup.CpaBid = MyConvert.ToDouble(TextBox_Bid.Value);
                }
                // Deep conversion is added only when its section is visible and a type other than
                // 0 (关闭) is chosen. Its bid must be no more than CpaBid and no more than 10000.
                if (JwGroupBox_DeepConvertType.Visibility == Visibility.Visible)
                {
                    int type = JwComboBox_DeepConvertType.GetSelectedKey<int>();
                    if (type != 0)
                    {
                        baseGroup.DeepConversionType = type;
                        baseGroup.DeepConversionBid = MyConvert.ToDouble(TextBox_DeepBid.Value);
                        if (!(baseGroup.DeepConversionBid <= baseGroup.CpaBid) || baseGroup.DeepConversionBid > 10000.0)
                        {
                            return Result.Fail("深度转化出价不能大于投出价，并且不能大于10000");
                        }
                    }
                }

                // Target 191 needs a positive ROI, rounded to 3 decimals (for example 1.23456
                // becomes 1.235). CpaBid is then zeroed, after the deep-conversion check has
                // already used it.
                if ((int)_optimize == 191)
                {
                    if (TextBox_RoiRatio.Value <= 0)
                    {
                        return Result.Fail("ROI不能为空");
                    }
                    baseGroup.RoiRatio = MyConvert.ToDouble(decimal.Round(TextBox_RoiRatio.Value, 3));
                    baseGroup.CpaBid = 0.0;
                }
                #endregion

                #region 投放强度
                baseGroup.UnitType = JwGroupBox_UnitType.GetSelectedKey<int>();
                #endregion

                #region 投放数据类型
                if (("1").Equals(JwGroupBox_GiftData.GetSelectedKey()) && JwGroupBox_GiftData.Visibility == Visibility)
                {
                    // When gift data is enabled, TargetActionType comes from its picker while that
                    // picker is visible; otherwise it is 2.
                    baseGroup.GiftData = new GiftData();
                    if (JwGroupBox_TargetActionType.Visibility == Visibility.Visible)
                    {
                        baseGroup.GiftData.TargetActionType = JwGroupBox_TargetActionType.GetSelectedKey<int>();
                    }
                    else
                    {
                        baseGroup.GiftData.TargetActionType = 2;
                    }
                    // The code is trimmed and cleaned, then must be non-empty, contain only
                    // letters and digits, and fit in 20 bytes.
                    string code = JwTextBox_Code.Text.Trim();
                    code = StringHelper.ReplaceSpecialChar(code);
                    if (string.Empty.Equals(code))
                    {
                        return Result.Fail("请输入卡密");
                    }
                    if (!StringHelper.IsOnlyLetterOrNumber(code))
                    {
                        return Result.Fail("卡密格式为字母和数字结合");
                    }
                    if (System.Text.Encoding.Default.GetByteCount(code) > 20)
                    {
                        return Result.Fail("卡密不能大于20字符");
                    }
                    baseGroup.GiftData.Code = code;
                }
                #endregion

                #region 定向
                // Targeting must succeed; its template target is shared by every group.
                var target = TargetControl_Target.GetValue();
                if (target.State != EResultState.Success)
                {
                    return Result.Fail(target.Fails);
                }

                baseGroup.Target = target.Data.TemplateTarget;
                // Key 1 of the targeting mode marks all groups as auto-targeted.
                if (TargetControl_Target.Control_TargetCreate.JwGroupBox_TargetMode.GetSelectedKey<int>() == 1)
                {
                    baseGroup.AutoTarget = true;
                }
                #endregion


                // One GroupEdit is built per name per plan, copying every template field; n counts
                // names within each plan so it can index that plan's urls list.
                List<GroupEdit> groupEditList = new List<GroupEdit>();
                foreach (var plan in plans)
                {
                    int n = 0;
                    foreach (string name in plan.Value)
                    {
                        GroupEdit item = new GroupEdit
                        {
                            AccountId = _account,
                            PlanId = plan.Key,
                            GroupName = name,
                            PutStatus = baseGroup.PutStatus,
                            Bid = baseGroup.Bid,
                            CpaBid = baseGroup.CpaBid,
                            BidType = baseGroup.BidType,
                            RoiRatio = baseGroup.RoiRatio,
                            UseAppMarket = baseGroup.UseAppMarket,
                            AppStore = baseGroup.AppStore,
                            OcpxActionType = baseGroup.OcpxActionType,
                            DeepConversionType = baseGroup.DeepConversionType,
                            DeepConversionBid = baseGroup.DeepConversionBid,
                            SceneId = baseGroup.SceneId,
                            UnitType = baseGroup.UnitType,
                            BeginTime = baseGroup.BeginTime,
                            EndTime = baseGroup.EndTime,
                            ScheduleTime = baseGroup.ScheduleTime,
                            DayBudget = baseGroup.DayBudget,
                            DayBudgetSchedule = baseGroup.DayBudgetSchedule,
                            ConvertId = baseGroup.ConvertId,
                            AppId = baseGroup.AppId,
                            ShowMode = baseGroup.ShowMode,
                            GiftData = baseGroup.GiftData,
                            AutoTarget = baseGroup.AutoTarget,

                        };
                        // A null or non-positive template id is stored as null.
                        item.TemplateId = target.Data.TemplateId == null || target.Data.TemplateId <= 0 ? null : target.Data.TemplateId;
                        item.Target = baseGroup.Target;
                        // If BehaviorInterest is null, IntentionTarget is null too.
                        item.IntentionTarget = baseGroup.Target.BehaviorInterest?.IntentionTarget;
                        // Only 落地页 plans carry links. The lookup by n assumes the link editor has
                        // at least as many entries per plan as there are names, which the shared
                        // UpdateCount and UpdateItems calls keep aligned. LinkType 3 stores a
                        // parsed page-group id; otherwise the string goes into Url, which for type
                        // 2 is the landing page id.
                        if (_planType == EPlanType.落地页)
                        {
                            item.WebUriType = linkType;
                            if (linkType == 3)
                            {
                                item.PageGroupId = MyConvert.ToNullableLong(urls[plan.Key][n]);
                            }
                            else
                            {
                                item.Url = urls[plan.Key][n];
                            }
                        }
                        n++;
                        groupEditList.Add(item);
                    }
                }

                // All groups go into one SelectedIndex for the current account.
                var fs = new SelectedIndex<GroupEdit>(7, _account, groupEditList);
                // The click is tracked only after every check has passed.
                TrackingManager.ClickAsync(ETrackCode.批量创建广告组, 1013001, "开始投放", "确定");

                return Result.Success(new List<SelectedIndex<GroupEdit>>() { fs });

            }
            catch (Exception ex)
            {
                Log.Error("构建数据失败", ex);
                return Result.Fail("构建数据失败");
            }
        }

        /// <summary>
        /// Lets the popup framework get the result by running the full build and validation in
        /// GetValue.
        /// </summary>
        public override IResult ResultFilter()
        {
            return GetValue();
        }


        public void SetValue(List<SelectedIndex<GroupEdit>> data)
        {

        }
        #endregion
    }
}
