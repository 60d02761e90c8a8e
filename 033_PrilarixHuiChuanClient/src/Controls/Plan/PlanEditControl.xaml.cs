/*
 * A popup editor for one advertising plan. SetValue fills the form from an existing PlanEdit, the
 * event handlers keep labels, visibility, bid limits and conversion modes in step with the chosen
 * account, promotion type and optimisation target, and GetValue reads the form back into a
 * validated PlanEdit. The current account id, promotion type, optimisation target and the
 * conversion ids of the loaded plan are kept in fields that the handlers write and
 * GetBaseValueResult reads when it builds objectives, bids, budget and schedule. GetValue checks
 * the account and plan name, delegates the rest to GetBaseValueResult, then adds targeting from
 * either the keyword-search or the audience targeting control and wraps the plan with the account
 * id. Failures in GetValue come back as a failed result with a message rather than as an
 * exception.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Client.Common;
using Prilarix.HuiChuan.Client.Controls.Models;
using Prilarix.HuiChuan.Client.Controls.Target;
using Prilarix.HuiChuan.Common;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Feed.Lanmenia.Model;
using QuaveNor.Ellanix;
using static QuaveNor.Ellanix.Account;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Controls;
using EResultState = Prilarix.HuiChuan.Client.Controls.ResultState;

namespace Prilarix.HuiChuan.Client.Controls.Plan
{
    /// <summary>
    /// 计划编辑
    /// </summary>
    public partial class PlanEditControl : UserControlPopup, IResultFilter<List<SelectedIndex<PlanEdit>>>
    {
        /// <summary>
        /// Wires every handler once and seeds the schedule and budget, so a new plan starts with a
        /// schedule beginning now and no budget limit.
        /// </summary>
        public PlanEditControl()
            : base()
        {
            InitializeComponent();
            JwComboBox_Account.SelectionChanged += JwComboBox_Account_SelectionChanged;

            JwGroupBox_Type.Selected += JwGroupBox_Type_Selected;
            JwGroupBox_OptimizeTarget.Selected += JwGroupBox_OptimizeTarget_Selected;
            JwButtonSwitch_SkipFirstStage.Checked += JwButtonSwitch_SkipFirstStage_CheckedChanged;
            JwButtonSwitch_SkipFirstStage.Unchecked += JwButtonSwitch_SkipFirstStage_CheckedChanged;
            // The schedule runs from the current moment to ModuleSchedule.MDate until SetValue
            // replaces it with the loaded plan's dates.
            UpdateSchedules_Schedule.SetValue(
               new ModuleScheduleValue
               {
                   BeginDate = DateTime.Now,
                   EndDate = ModuleSchedule.MDate
               }
            );
            // NoBudget makes GetBaseValueResult send -1 as the budget, which skips the minimum of
            // 10.
            UpdateBid_Budget.SetValue(new MEditPriceItem { Type = EEditPriceType.NoBudget });

            ModuleObjectLink.JwGroupBox_ObjectLink.Selected += JwGroupBox_ObjectLink_Selected;
            UpdateConvert_Convert.DeepTypeChangedEvent += UpdateConvert_Convert_DeepTypeChangedEvent;
            // The search targeting control pulls the selected account ids and the loaded plan id
            // through these callbacks whenever it calls them, so it sees the selection at that
            // moment.
            TargetControl_SearTarget.GetAccIDs += TargetControl_SearTarget_GetAccIDs;
            TargetControl_SearTarget.GetPlanID += TargetControl_SearTarget_GetPlanID;
        }

        /// <summary>
        /// Returns the id captured by SetValue; it stays null while the form edits a plan that was
        /// never loaded.
        /// </summary>
        private long? TargetControl_SearTarget_GetPlanID()
        {
            return Plan_Id;
        }

        /// <summary>
        /// Collects the key of each selected account item as a long.
        /// </summary>
        private List<long> TargetControl_SearTarget_GetAccIDs()
        {
            var selectValue = JwComboBox_Account.GetSelectedKvItems();
            var accIds = new List<long>();
            foreach (var selectVal in selectValue)
            {
                accIds.Add(selectVal.Key.ToLong(0));
            }
            return accIds;
        }

        private List<KeyValueItem> _convertTypes = new List<KeyValueItem>();

        /// <summary>
        /// 当前推广类型
        /// </summary>
        private EObjectiveType objectiveType = EObjectiveType.SiteDelivery;

        /// <summary>
        /// 当前优化目标
        /// </summary>
        private EOptTarget optType = EOptTarget.Convert;

        /// <summary>
        /// 当前计划id
        /// </summary>
        private long? Plan_Id;

        /// <summary>
        /// 原计划转化类型
        /// </summary>
        private int? convertType;

        /// <summary>
        /// 原计划转化id
        /// </summary>
        private long? adConvertId;

        /// <summary>
        /// 填充账户数据
        /// </summary>
        public void SetAccountItems(List<AccItem> items)
        {
            // A null or empty list leaves the current account list untouched; otherwise only the
            // first item is used, so the combo box ends up with exactly one account.
            if (items == null || items.Count <= 0)
                return;
            var acc = items[0];
            var data = new KeyValueItem { Key = acc.Aid.ToString(), Value = acc.AName };
            var newitem = new JwComboBoxItem
            {
                Key = acc.Aid.ToString(),
                Value = acc.AName,
                Content = string.Format("[{0}] {1}", acc.Aid, acc.AName),
                Tag = data,
            };
            var datasource = new List<JwComboBoxItem>() { newitem };
            JwComboBox_Account.ItemsSource = datasource;
            // nowAccId is set before SelectedIndex, so the SelectionChanged handler sees the same
            // id and returns early; the conversion list is not rebound here, and SetValue binds it
            // itself later with this id.
            nowAccId = newitem.Key.ToLong(0);
            JwComboBox_Account.SelectedIndex = 0;
        }

        /// <summary>
        /// Shows the deep bid strategy and deep bid inputs when the conversion control reports mode
        /// -2 (the value the Convert branch below selects for link type 1) or a positive second
        /// argument, and hides both otherwise; SetValue later sets the same two groups from the
        /// loaded DeepBid.
        /// </summary>
        private void UpdateConvert_Convert_DeepTypeChangedEvent(int arg1, int arg2)
        {
            if (arg1 == -2 || arg2 > 0)
            {
                JwGroupBox_LBid.Visibility = System.Windows.Visibility.Visible;
                JwGroupBox_DeepBid.Visibility = System.Windows.Visibility.Visible;
            }
            else
            {
                JwGroupBox_LBid.Visibility = System.Windows.Visibility.Collapsed;
                JwGroupBox_DeepBid.Visibility = System.Windows.Visibility.Collapsed;
            }
        }

        /// <summary>
        /// 设置转化控件是否可用
        /// </summary>
        /// <param name="pars"></param>
        private void JwGroupBox_ObjectLink_Selected(KeyValueItem pars)
        {
            UpdateConvert_Convert.SetLinkType(pars.Key.ToInt(0));
        }

        /// <summary>
        /// 当前账户id
        /// </summary>
        private long nowAccId = 0;

        /// <summary>
        /// 账户选择变更 刷新active
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwComboBox_Account_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Reacts only to a newly added JwComboBoxItem whose Tag is a KeyValueItem, which is
            // the shape SetAccountItems builds.
            if (e.AddedItems.Count > 0)
            {
                if (e.AddedItems[0] is JwComboBoxItem item)
                {
                    if (item.Tag is KeyValueItem kvitem)
                    {
                        // Reselecting the current account does nothing, which avoids rebinding the
                        // conversion list and re-raising the targeting condition change;
                        // Convert.ToInt64 throws on a key that is not a number.
                        if (Convert.ToInt64(kvitem.Key) == nowAccId)
                            return;
                        nowAccId = Convert.ToInt64(kvitem.Key);

                        //刷新转化列表
                        UpdateConvert_Convert.DataBinding(nowAccId);
                        // The targeting controls are told about the new account together with the
                        // current optimisation target and promotion type, the same triple the two
                        // group handlers below send.
                        TargetEvent.ConditionChanged(nowAccId, optType, objectiveType);
                    }
                }
            }
        }

        /// <summary>
        /// 优化目标选择刷新界面
        /// </summary>
        /// <param name="pars"></param>
        private void JwGroupBox_OptimizeTarget_Selected(KeyValueItem pars)
        {
            // optType is stored before the switch, so a key outside the three handled targets
            // still updates the field and still raises ConditionChanged, but leaves the labels and
            // bid limits as they were.
            optType = (EOptTarget)Convert.ToInt32(pars.Key);
            switch (optType)
            {
                // The ChargeType tag set in each case is what GetBaseValueResult casts to
                // EChargeType; the fixed-bid minimum and preset change together, e.g. form submit
                // allows from 0.2 with 0.5 preset, link click from 2 with 2 preset.
                case EOptTarget.FormSubmit:
                    JwGroupBox_Delivery.ItemsText = "日预算";
                    JwTextBlock_ChargeType.Tag = 1;
                    JwTextBlock_ChargeType.Text = "表单提交出价";
                    // A KeyValueItem with mode 0 clears the conversion choice, so a non-conversion
                    // target does not carry over a conversion selected earlier.
                    UpdateConvert_Convert.SetValue(new KeyValueItem(0, "", null));
                    StackPanel_PriceSetConvert.Visibility = System.Windows.Visibility.Collapsed;
                    StackPanel_PriceSet.Visibility = System.Windows.Visibility.Visible;

                    JwTextBlock_BidFix.Text = "表单提交出价";
                    JwTextBoxNumberDecimal_BidFix.MinValue = 0.2m;
                    JwTextBoxNumberDecimal_BidFix.Value = 0.5m;
                    break;
                case EOptTarget.PageLink:
                    JwGroupBox_Delivery.ItemsText = "日预算";
                    JwTextBlock_ChargeType.Tag = 2;
                    JwTextBlock_ChargeType.Text = "链接点击出价";
                    StackPanel_PriceSetConvert.Visibility = System.Windows.Visibility.Collapsed;
                    StackPanel_PriceSet.Visibility = System.Windows.Visibility.Visible;

                    JwTextBlock_BidFix.Text = "链接点击出价";
                    JwTextBoxNumberDecimal_BidFix.MinValue = 2;
                    JwTextBoxNumberDecimal_BidFix.Value = 2;

                    UpdateConvert_Convert.SetValue(new KeyValueItem(0, "", null));
                    break;
                // The conversion target shows the two-stage bid panel instead of the fixed bid and
                // picks a default conversion mode from the promotion type and link type.
                case EOptTarget.Convert:
                    JwGroupBox_Delivery.ItemsText = "转化计划预算";
                    JwTextBlock_ChargeType.Tag = 1;
                    JwTextBlock_ChargeType.Text = "表单提交出价";

                    StackPanel_PriceSetConvert.Visibility = System.Windows.Visibility.Visible;
                    StackPanel_PriceSet.Visibility = System.Windows.Visibility.Collapsed;

                    var lk = ModuleObjectLink.GetValue();

                    // App and consult promotion use APK tracking; site delivery with link type 1
                    // uses -2, which the deep-type handler treats as a reason to show the deep bid
                    // inputs; any other link type, including a missing link value, uses web
                    // tracking.
                    if (objectiveType == EObjectiveType.Application || objectiveType == EObjectiveType.SiteConsult)
                    {
                        UpdateConvert_Convert.SetValue(new KeyValueItem((int)ETrackMode.APKTrack, "", null));
                    }
                    else
                    {
                        if (lk?.Data?.LinkType == 1)
                        {
                            UpdateConvert_Convert.SetValue(new KeyValueItem(-2, "", null));
                        }
                        else
                        {
                            UpdateConvert_Convert.SetValue(new KeyValueItem((int)ETrackMode.WebTrack, "", null));
                        }
                    }

                    break;
            }
            TargetEvent.ConditionChanged(nowAccId, optType, objectiveType);
        }

        /// <summary>
        /// 账户类型变更选择事件
        /// </summary>
        private void JwGroupBox_Type_Selected(KeyValueItem pars)
        {
            // Selecting the type already in effect returns before any work, so the targeting
            // change and link-type update fire only on a real change.
            var tag = Convert.ToInt32(pars.Key);
            if ((int)objectiveType == tag)
            {
                return;
            }
            objectiveType = (EObjectiveType)tag;
            // App and consult promotion swap the landing-page selector for the app module, which
            // receives the current account id and type; GetBaseValueResult later reads objectives
            // from whichever of the two matches objectiveType.
            if (objectiveType == EObjectiveType.Application || objectiveType == EObjectiveType.SiteConsult)
            {
                JwGroupBox_ObjectLink.Visibility = System.Windows.Visibility.Collapsed;
                ModuleAndroidIOSApp_ObjectSet.Visibility = System.Windows.Visibility.Visible;
                ModuleAndroidIOSApp_ObjectSet.SetAccId(nowAccId, objectiveType);
            }
            else
            {
                JwGroupBox_ObjectLink.Visibility = System.Windows.Visibility.Visible;
                ModuleAndroidIOSApp_ObjectSet.Visibility = System.Windows.Visibility.Collapsed;
            }
            TargetEvent.ConditionChanged(nowAccId, optType, objectiveType);
            // Link type 2 is passed for every type other than site delivery; site delivery passes
            // the key currently selected in the landing-page group.
            int typeVal = 2;
            if (objectiveType == EObjectiveType.SiteDelivery)
            {
                //动态设置
                typeVal = ModuleObjectLink.JwGroupBox_ObjectLink.GetSelectedKey<int>();
            }
            UpdateConvert_Convert.SetLinkType(typeVal);
        }

        private void JwButtonSwitch_SkipFirstStage_CheckedChanged(object sender, System.Windows.RoutedEventArgs e)
        {
            // With the first stage skipped the first-stage bid box is disabled, yet
            // GetBaseValueResult still reads its value into Bid in both branches.
            if (JwButtonSwitch_SkipFirstStage.IsChecked == true)
            {
                JwTextBoxNumberDecimal_Bid.IsEnabled = false;
            }
            else
            {
                JwTextBoxNumberDecimal_Bid.IsEnabled = true;
            }
        }

        /// <summary>
        /// 右键筛选结果 直接返回业务类型的特定结果
        /// </summary>
        /// <returns></returns>
        public override IResult ResultFilter()
        {
            // Returns the same result as GetValue, so filtering goes through the same validation
            // and tracking call.
            return GetValue();
        }

        /// <summary>
        /// 返回结果
        /// </summary>
        public Result<List<SelectedIndex<PlanEdit>>> Result { get; private set; } = new Result<List<SelectedIndex<PlanEdit>>>();

        /// <summary>
        /// 返回编辑后结果
        /// </summary>
        /// <returns></returns>
        public Result<List<SelectedIndex<PlanEdit>>> GetValue()
        {
            // A button-click tracking event is sent on every call, before any validation, so
            // failed attempts are reported too.
            TrackingManager.ClickAsync(ETrackCode.ButtonClick, 1014001, "点击取回控件返回数据内容", "HuiChuan.dll");
            try
            {
                #region 基础校验
                // Checks run in order: account, plan name, everything GetBaseValueResult checks,
                // then targeting; the first failure is returned and later checks are not run.
                if (JwComboBox_Account.SelectedItem == null)
                {
                    return Result.Fail("请选择账户");
                }

                var cpcType = (EObjectiveType)Convert.ToInt32(JwGroupBox_Type.GetSelectedKey());
                // Pause key 1 means paused; any other key means running.
                var state = JwGroupBox_Pause.GetSelectedKey().ToInt(0) == 1;
                // The group and plan ids come from the text boxes' Tag, which SetValue fills from
                // the loaded plan.
                var groupId = JwTextBox_Group.Tag.ToLong(0);
                // The name is trimmed and special characters are replaced before both checks, so a
                // name of only spaces fails as empty.
                var planName = JwTextBox_Plan.Text.Trim().ReplaceSpecialChar();
                if (string.IsNullOrEmpty(planName))
                {
                    return Result.Fail("计划名称为必填项");
                }
                // The limit counts bytes in Encoding.Default, not characters; if that encoding
                // uses two bytes for a Chinese character, 50 such characters pass and 51 fail.
                if (Encoding.Default.GetByteCount(planName) > 100)
                {
                    return Result.Fail("计划名称超出长度限制");
                }
                // A failed base result is returned unchanged so its message reaches the caller.
                var baseResult = GetBaseValueResult(out ModulePlanEditItem baseData);
                if (baseResult.State != EResultState.Success)
                {
                    return baseResult;
                }
                // Pause state and promotion type are applied here because GetBaseValueResult does
                // not set them.
                baseData.Paused = state;
                baseData.Type = cpcType;
                #endregion
                #region 自定义及搜索定向

                // The delivery mode key is compared as text against the enum's integer value;
                // search uses the keyword targeting control, and target or any other key uses the
                // audience targeting control.
                var setId = JwGroupBox_DeliveryMode.GetSelectedKey().ToString();

                var set_result = TargetControl_Target.GetValue();
                if (setId == ((int)EDeliveryMode.Search).ToString())
                {
                    set_result = TargetControl_SearTarget.GetValue();
                }
                else if (setId == ((int)EDeliveryMode.Target).ToString())
                {
                    set_result = TargetControl_Target.GetValue();
                }
               
                if (set_result.State != EResultState.Success)
                {
                    return Result.Fail(set_result.Fails);
                }
                else
                {
                    // Negative words always come from the search targeting control, whatever the
                    // delivery mode; a null token or word list leaves the matching array null.
                    var token = TargetControl_SearTarget.mNegativeWord;

                    List<string> negativeWords = token?.NegativeWords?.words;
                    List<string> exactNegativeWords = token?.ExactNegativeWords?.words;
                    var targeting = set_result.Data;
                    baseData.Targetings = new List<Targeting>
                    {
                        targeting
                    };
                    // Only the first bid and the first objective are sent; with no objective at
                    // all the index access throws and the catch returns the generic failure.
                    var planPremise = new PlanEdit()
                    {
                        GroupId = groupId,
                        Bids = new BidType[] { baseData.BidType },
                        Budget = baseData.Budget,
                        ChargeType = baseData.ChargeType,
                        Delivery = baseData.Delivery,
                        DeliveryMode = (EDeliveryMode)setId.ToInt(0),
                        EnableAnxt = baseData.enableAnxt,
                        Index = 0,
                        Objectives = new Objective[] { baseData.Objectives[0] },
                        OptTarget = baseData.OptTarget,
                        Paused = baseData.Paused,
                        PlanName = planName,
                        Schedule = baseData.Schedule,
                        Targetings = baseData.Targetings?.ToArray(),
                        TrackArgs = baseData.TrackArgs,
                        Type = baseData.Type,
                        PlanId = JwTextBox_Plan.Tag.ToLong(0),
                        NegativeWords = negativeWords?.ToArray(),
                        ExactNegativeWords= exactNegativeWords?.ToArray(),
                    };

                    // The plan is wrapped with the current account id, so the result describes one
                    // plan for one account.
                    var selectedIndex = new SelectedIndex<PlanEdit>(8, nowAccId, new List<PlanEdit> { planPremise });
                    return Result.Success(new List<SelectedIndex<PlanEdit>> { selectedIndex });
                }
                #endregion

            }
            catch (Exception e)
            {
                // Any exception while reading the form is logged and turned into a failed result,
                // so callers never see it thrown.
                LogHelper.Log.Error("计划创建错误", e);
                return Result.Fail("计划创建取回错误");
            }
        }

        /// <summary>
        /// 还原赋值
        /// </summary>
        public void SetValue(List<SelectedIndex<PlanEdit>> data)
        {
            try
            {
                // Only the first entry and its first plan are restored; an empty list throws into
                // the catch, leaving the form as it was.
                var unit = data[0];
                // The delivery mode group is set to index 1 for search and 2 for targeted
                // delivery; any other mode keeps the current index, and the switch below lays out
                // the form from the resulting index.
                if (unit.keys[0].DeliveryMode == EDeliveryMode.Search)
                {
                    JwGroupBox_DeliveryMode.SelectedIndex = 1;
                }
                else if (unit.keys[0].DeliveryMode == EDeliveryMode.Target)
                {
                    JwGroupBox_DeliveryMode.SelectedIndex = 2;
                }
                switch (JwGroupBox_DeliveryMode.SelectedIndex)
                {
                    // Index 1 shows the search layout, with keyword targeting and the module
                    // switch and without track parameters, the skip switch or the first-stage bid;
                    // every other index shows the audience targeting layout instead.
                    case 1:
                        {
                            JwGroupBox_OptimizeTarget.ItemsText = "转化数";
                            JwGroupBox_TrackParameters.Visibility = System.Windows.Visibility.Collapsed;
                            FJwButtonSwitch_SkipFirstStage.Visibility = System.Windows.Visibility.Collapsed;
                            FJwTextBoxNumberDecimal_Bid.Visibility = System.Windows.Visibility.Collapsed;
                            FModularSwitch.Visibility = System.Windows.Visibility.Visible;
                            FTargetControl_SearTarget.Visibility = System.Windows.Visibility.Visible;
                            FTargetControl_Target.Visibility = System.Windows.Visibility.Collapsed;
                            break;
                        }
                    default:
                        JwGroupBox_OptimizeTarget.ItemsText = "跳出率	";

                        JwGroupBox_TrackParameters.Visibility = System.Windows.Visibility.Visible;
                        FJwButtonSwitch_SkipFirstStage.Visibility = System.Windows.Visibility.Visible;
                        FJwTextBoxNumberDecimal_Bid.Visibility = System.Windows.Visibility.Visible;
                        FModularSwitch.Visibility = System.Windows.Visibility.Collapsed;
                        FTargetControl_SearTarget.Visibility = System.Windows.Visibility.Collapsed;
                        FTargetControl_Target.Visibility = System.Windows.Visibility.Visible;
                        FTargetControl_Target.Visibility = System.Windows.Visibility.Visible;
                        break;
                }
                // The group box is retitled and its text box shown because the restored plan's
                // group id is kept in its Tag and read back by GetValue.
                JwGroupBox_Group.TitleText = "复制自";
                JwTextBox_Group.Visibility = System.Windows.Visibility.Visible;
                // The first bid is kept in bidInfo so GetBaseValueResult can reuse its bid stage
                // when the form is read back.
                this.bidInfo = unit.keys[0].Bids[0];
                var planPremise = unit.keys[0];
                // Plan_Id is what the search targeting control receives through its GetPlanID
                // callback.
                Plan_Id = planPremise.PlanId;
                JwTextBox_Group.Tag = planPremise.GroupId;
                JwTextBox_Plan.Tag = planPremise.PlanId;
                JwTextBox_Plan.Text = planPremise.PlanName;
                // A plan without a type is restored as site delivery.
                var objectivetype = planPremise.Type ?? EObjectiveType.SiteDelivery;
                JwGroupBox_Type.SetSelectedByKey(((int)objectivetype).ToString());
                // Non-conversion targets get their label and have the conversion and optimisation
                // groups enabled; the conversion target changes only the label.
                if (planPremise.OptTarget.Value == EOptTarget.Convert)
                {
                    JwGroupBox_OptimizeTarget.ItemsText = "转化出价";
                }
                else
                {
                    if (planPremise.OptTarget == EOptTarget.FormSubmit)
                    {
                        JwGroupBox_OptimizeTarget.ItemsText = "转化数量";
                    }
                    else if (planPremise.OptTarget == EOptTarget.PageLink)
                    {
                        JwGroupBox_OptimizeTarget.ItemsText = "链接跳出率";
                    }
                    JwGroupBox_Conv.IsEnabled = true;
                    JwGroupBox_OptimizeTarget.IsEnabled = true;
                }

                JwGroupBox_OptimizeTarget.SetSelectedByKey((int)planPremise.OptTarget.Value);
                JwGroupBox_Delivery.SetSelectedByKey((int)planPremise.Delivery.Value);
                JwButtonSwitch_EnableAnxt.IsChecked = (planPremise.EnableAnxt == true);
                // The enhanced delivery group is locked when the plan already has it on or does
                // not optimise for conversions; nothing in this control unlocks it again.
                if (planPremise.EnableAnxt == true || planPremise.OptTarget != EOptTarget.Convert)
                {
                    JwGroupBox_EnableAnxt.IsEnabled = false;
                }
                var obj = planPremise.Objectives[0];
                // The app module always receives the objective's app fields, even for site
                // delivery, with missing keys and site id replaced by 0.
                ModuleAndroidIOSApp_ObjectSet.SetValue(new ModuleAndroidIOSAppItem
                {
                    appKey = obj.AppKey ?? 0,
                    appName = obj.AppName,
                    downloadUrl = obj.DownloadUrl,
                    ObjectiveType = objectivetype,
                    packageKey = obj.PackageKey ?? 0,
                    packageName = obj.PackageName,
                    schemeUrl = obj.SchemeUrl,
                    siteId = obj.SiteId.GetValueOrDefault(),
                    targeturl = obj.TargetUrl,
                    appLogo = obj.AppLogo,
                    developer = obj.Developer,
                    permission = obj.Permission,
                    privacy = obj.Privacy,
                    updateTime = obj.UpdateTime,
                    versionName = obj.VersionName
                }, false);

                if (planPremise.Paused == true)
                {
                    JwGroupBox_Pause.SetSelectedByKey("1");
                }
                else
                {
                    JwGroupBox_Pause.SetSelectedByKey("0");
                }

                // The landing-page value carries the plan id and name, with the target URL as Tag
                // unless a site page is found below.
                var convs = new KeyValueItem
                {
                    Key = planPremise.PlanId.Value.ToString(),
                    Value = planPremise.PlanName,
                    Tag = planPremise.Objectives[0].TargetUrl
                };

                #region 跳转连接及转化文案赋值

                // For a site-page plan the first page returned for the account and site replaces
                // the URL in the Tag; with no pages the URL stays.
                if (planPremise.Objectives[0].SiteId != null)
                {
                    List<ModuleSitePageItem> pageItems = DataHelper.GetSitePages(nowAccId, planPremise.Objectives[0].SiteId.Value);
                    if (pageItems.Count > 0)
                    {
                        convs.Tag = pageItems[0];
                    }
                }

                // Link type 1 marks a site page and 0 a plain URL, matching the two branches
                // GetBaseValueResult reads.
                ModuleObjectLink.SetValue(new ModuleObjectLinkItem
                {
                    LinkType = planPremise.Objectives[0].SiteId != null ? 1 : 0,
                    Value = new List<KeyValueItem> { convs }
                });
                ModuleObjectLink.SetAccountId(nowAccId);

                var uConvs = new KeyValueItem();
                // The original convert type and conversion id are kept so GetBaseValueResult can
                // copy them into every new objective; a conversion later chosen in the conversion
                // control overrides them.
                convertType = planPremise.Objectives[0].ConvertType;
                adConvertId = planPremise.Objectives[0].AdConvertId;
                // Branch order decides the mode: a site page with no conversion id always gets
                // DeepUnUsed with the raw convert type as text; otherwise convert type 0 clears
                // the choice; a site page with a positive type reaches the third branch only when
                // a conversion id is set; otherwise a positive conversion id is looked up.
                if (planPremise.Objectives[0].SiteId != null && planPremise.Objectives[0].AdConvertId == null)
                {
                    uConvs = new KeyValueItem((int)ETrackMode.DeepUnUsed, planPremise.Objectives[0].ConvertType?.ToString() ?? "", null);
                }
                else if (planPremise.Objectives[0].ConvertType == 0)
                {
                    uConvs = new KeyValueItem(0, "", null);
                }
                else if (planPremise.Objectives[0].SiteId != null && planPremise.Objectives[0].ConvertType > 0)
                {
                    uConvs = new KeyValueItem((int)ETrackMode.DeepUnUsed, $"当前转化目标为点睛站外转化目标:{planPremise.Objectives[0].ConvertType}", null);
                }
                else if (planPremise.Objectives[0].AdConvertId != null && planPremise.Objectives[0].AdConvertId > 0)
                {
                    // The conversion record is fetched for the account, and all monitor rows are
                    // read from the account's database into an id-to-object-type map;
                    // Dictionary.Add throws on a repeated id, which the catch turns into a logged
                    // error.
                    var adConvert = Prilarix.HuiChuan.Bll.BAdConvert.GetAdConvert(nowAccId, planPremise.Objectives[0].AdConvertId.Value);
                    var sqlReader = Prilarix.Data.V3.HuiChuan.MaterialConvertMonitor.Select(Prilarix.Data.V3.HuiChuan.MaterialConvertMonitor.Id,
                        Prilarix.Data.V3.HuiChuan.MaterialConvertMonitor.ObjType)
                        .ExecuteDataReader(Prilarix.HuiChuan.Helper.DBKeyHelper.GetDBIndex(nowAccId));
                    var objDic = new Dictionary<int, int>();
                    foreach (var readeItem in sqlReader.Read())
                    {
                        objDic.Add((int)readeItem[Prilarix.Data.V3.HuiChuan.MaterialConvertMonitor.Id], (int)readeItem[Prilarix.Data.V3.HuiChuan.MaterialConvertMonitor.ObjType]);
                    }

                    // Object type 2 maps to web tracking, 1 to APK tracking, and anything else, or
                    // a conversion whose ConvertType is not among the monitor ids, to analysis;
                    // with no conversion record uConvs stays an empty KeyValueItem.
                    ETrackMode etype = ETrackMode.Analysis;
                    if (adConvert != null)
                    {
                        if (objDic.TryGetValue(adConvert.ConvertType.Value, out int type))
                        {
                            etype = type == 2 ? ETrackMode.WebTrack :
                                type == 1 ? ETrackMode.APKTrack : ETrackMode.Analysis;
                        }
                        uConvs = new KeyValueItem((int)etype, adConvert.Id?.ToString() ?? "", null);
                    }
                }
                else
                {
                    uConvs = new KeyValueItem(0, "", null);
                }

                // The conversion list is bound for the account before the value is set, so the
                // value is applied against that account's list.
                UpdateConvert_Convert.DataBinding(nowAccId);
                UpdateConvert_Convert.SetValue(uConvs);

                #endregion
                JwGroupBox_TrackParameters.SetBinaryText(planPremise.TrackArgs);
                JwButtonSwitch_EnableAnxt.IsChecked = planPremise.EnableAnxt;

                // Only search and targeted plans restore targeting, each into its own control,
                // from the first targeting entry.
                if (planPremise.DeliveryMode == EDeliveryMode.Target)
                {
                    TargetControl_Target.SetValue(planPremise.Targetings[0]);
                }
                else if (planPremise.DeliveryMode == EDeliveryMode.Search)
                {
                    TargetControl_SearTarget.SetValue(planPremise.Targetings[0]);
                }
                // Budget null gives no budget with value -1, 0 gives no budget with value 0, a
                // negative budget gives no budget with -1, and 50 gives a normal budget of 50.
                var priceType = EEditPriceType.NoBudget;
                if ((planPremise.Budget ?? 0) > 0)
                    priceType = EEditPriceType.Normal;
                var price = new MEditPriceItem
                {
                    Type = priceType,
                    Value = ((planPremise.Budget ?? -1) < 0) ? -1 : (planPremise.Budget ?? -1),
                };
                UpdateBid_Budget.SetValue(price);

                // Start and end dates are required here; a plan without them throws and the rest
                // of the restore, including bids, is skipped.
                var timed = new ModuleScheduleValue
                {
                    BeginDate = planPremise.Schedule.StartDate.Value,
                    EndDate = planPremise.Schedule.EndDate.Value,
                    Schedules = planPremise.Schedule.Schedule,
                };
                UpdateSchedules_Schedule.SetValue(timed);

                // The first-stage bid fills both the two-stage bid box and the fixed bid box, so
                // either layout shows it.
                var bid = planPremise.Bids[0];

                JwButtonSwitch_SkipFirstStage.IsChecked = (bid.SkipFirstStage == 1);
                JwTextBoxNumberDecimal_Bid.Value = bid.Bid.ToDecimal(0);
                JwTextBoxNumberDecimal_BidOpt.Value = bid.OptBid.ToDecimal(0);
                JwTextBoxNumberDecimal_BidFix.Value = bid.Bid.ToDecimal(0);
                // The deep bid inputs are shown only when the saved deep bid is positive,
                // independent of the conversion mode set above.
                if (bid.DeepConvertStrategy == 1)
                {
                    JwGroupBox_LBid.ItemsText = "转化出价";
                }
                JwGroupBox_LBid.Visibility = (bid.DeepBid ?? 0) > 0 ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
                JwGroupBox_DeepBid.Visibility = (bid.DeepBid ?? 0) > 0 ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
                JwGroupBox_LBid.SetSelectedByKey(bid.DeepConvertStrategy);
                JwTextBoxNumberDecimal_DeepConvBidOpt.Value = bid.DeepBid.ToDecimal(0);
            }
            catch (Exception e)
            {
                // Errors are logged and swallowed, so the caller gets no signal and the form may
                // stay partly filled.
                LogHelper.Log.Error("编辑对比数据错误", e);

            }

        }

        /// <summary>
        /// Bid of the plan restored by SetValue; before that it is a newly constructed BidType.
        /// </summary>
        private BidType bidInfo = new BidType();

        /// <summary>
        /// 计划编辑数据回填
        /// </summary>
        private Result<List<SelectedIndex<PlanEdit>>> GetBaseValueResult(out ModulePlanEditItem outitem)
        {
            // outitem is created before the try, so the caller gets an object even on failure,
            // filled only as far as the checks got.
            outitem = new ModulePlanEditItem();
            try
            {
                outitem.OptTarget = (EOptTarget)JwGroupBox_OptimizeTarget.GetSelectedKey().ToInt(0);
                outitem.Delivery = (EDelivery)JwGroupBox_Delivery.GetSelectedKey().ToInt(0); ;

                var objectives = new List<Objective>();

                #region 落地页及transAge

                // Objectives are built from the objectiveType field, which only the type group
                // handler changes, not from the key GetValue reads; a type outside the three
                // branches leaves the list empty.
                if (objectiveType == EObjectiveType.SiteDelivery)
                {
                    var pgs = ModuleObjectLink.GetValue();
                    // Link type 0 means typed URLs: every URL in every list becomes one objective,
                    // and each must be non-empty, at most 1024 bytes in Encoding.Default and
                    // accepted by StringHelper.IsHttpHeader; the first bad URL fails the whole
                    // read.
                    if (pgs.Data.LinkType == 0)
                    {
                        foreach (var pageKite in pgs.Data.LinkDic)
                        {
                            foreach (var page in pageKite.Value)
                            {
                                if (string.IsNullOrEmpty(page))
                                {
                                    return Result.Fail("落地页数据异常");
                                }
                                if (Encoding.Default.GetByteCount(page) > 1024)
                                {
                                    return Result.Fail("计划跳转落地页超长");
                                }
                                if (!StringHelper.IsHttpHeader(page))
                                {
                                    return Result.Fail("请输入有效的落地页");
                                }

                                objectives.Add(new Objective
                                {
                                    TargetUrl = page,
                                    ConvertType = convertType,
                                    AdConvertId = adConvertId
                                });
                            }
                        }
                    }
                    else
                    {
                        // Any other link type reads site pages, whose Tag must be a
                        // ModuleSitePageItem; its id and public URL form the objective.
                        foreach (var pageKite in pgs.Data.JfSiteDic)
                        {
                            foreach (var item in pageKite.Value)
                            {
                                if (!(item.Tag is ModuleSitePageItem page))
                                {
                                    return Result.Fail("落地页数据异常");
                                }

                                objectives.Add(new Objective
                                {
                                    SiteId = page.Id,
                                    TargetUrl = page.PublicUrl,
                                    ConvertType = convertType,
                                    AdConvertId = adConvertId
                                });
                            }
                        }
                    }
                }
                else if (objectiveType == EObjectiveType.Application)
                {
                    var appkit = ModuleAndroidIOSApp_ObjectSet.GetValue();
                    if (appkit.State != EResultState.Success)
                    {
                        return Result.Fail(appkit.Fails);
                    }
                    var app = appkit.Data;
                    var objective = new QuaveNor.Feed.Lanmenia.Model.Objective
                    {
                        ConvertType = convertType,
                        AdConvertId = adConvertId
                    };
                    // With a positive package key the objective also carries the app and package
                    // keys; otherwise only the descriptive fields are set.
                    if (app.packageKey > 0)
                    {
                        objective.AppKey = app.appKey;
                        objective.PackageKey = app.packageKey;
                        objective.AppName = app.appName;
                        objective.PackageName = app.packageName;
                        objective.TargetUrl = app.targeturl;
                        objective.DownloadUrl = app.downloadUrl;
                        objective.VersionName = app.versionName;
                        objective.Developer = app.developer;
                        objective.Permission = app.permission;
                        objective.Privacy = app.privacy;
                        objective.UpdateTime = app.updateTime;
                        objective.AppLogo = app.appLogo;
                        objectives.Add(objective);
                    }
                    else
                    {
                        objective.DownloadUrl = app.downloadUrl;
                        objective.PackageName = app.packageName;
                        objective.AppName = app.appName;
                        objective.TargetUrl = app.targeturl;
                        objective.VersionName = app.versionName;
                        objective.Developer = app.developer;
                        objective.Permission = app.permission;
                        objective.Privacy = app.privacy;
                        objective.UpdateTime = app.updateTime;
                        objective.AppLogo = app.appLogo;
                        objectives.Add(objective);
                    }

                }
                else if (objectiveType == EObjectiveType.SiteConsult)
                {
                    // Consult promotion uses the app target URL as both target and scheme URL and
                    // ignores the other app fields.
                    var appkit = ModuleAndroidIOSApp_ObjectSet.GetValue();
                    if (appkit.State != EResultState.Success)
                    {
                        return Result.Fail(appkit.Fails);
                    }
                    var app = appkit.Data;
                    var objective = new QuaveNor.Feed.Lanmenia.Model.Objective
                    {
                        ConvertType = convertType,
                        AdConvertId = adConvertId
                    };
                    objective.AppKey = app.appKey;
                    objective.AppName = app.appName;
                    objective.TargetUrl = app.targeturl;
                    objective.SchemeUrl = app.targeturl;
                    objectives.Add(objective);
                }

                #endregion

                #region 转化类型参数处理

                // AdConvertType starts at 0 and takes the deep convert type of the chosen
                // conversion; a value above 0 later turns on the deep bid fields.
                int? AdConvertType = 0;

                var convertResult = UpdateConvert_Convert.GetValue();
                if (convertResult.State != EResultState.Success)
                {
                    return Result.Fail(convertResult.Fails);
                }
                var uconv = convertResult.Data;

                // A chosen AdConvertInfo overrides the convert type on every objective and, except
                // in the two deep modes, the conversion id too; a Tag of another type changes
                // nothing; with no key the read fails only for the conversion target.
                if (!string.IsNullOrEmpty(uconv.Key))
                {
                    foreach (var obj in objectives)
                    {
                        if (uconv.Tag is QuaveNor.Feed.Lanmenia.Model.AdConvertInfo adInfo)
                        {
                            if (adInfo.TrackMode != ETrackMode.DeepSiteUsed
                                && adInfo.TrackMode != ETrackMode.DeepUnUsed)
                            {
                                obj.AdConvertId = adInfo.Id;
                            }

                            obj.ConvertType = adInfo.ConvertType;
                            obj.DeepConvertType = AdConvertType = adInfo.DeepConvertType;
                        }
                    }
                }
                else if (optType == EOptTarget.Convert)
                {
                    return Result.Fail("请选择转化预估");
                }
                #endregion
                ///属性赋值
                outitem.Objectives = objectives;
                outitem.TrackArgs = JwGroupBox_TrackParameters.GetBinaryText();
                // An indeterminate switch leaves enableAnxt at its default.
                if (JwButtonSwitch_EnableAnxt.IsChecked != null)
                {
                    outitem.enableAnxt = JwButtonSwitch_EnableAnxt.IsChecked.Value;
                }

                ///预算
                var budgetResult = UpdateBid_Budget.GetValue();
                if (budgetResult.State != EResultState.Success)
                {
                    return Result.Fail(budgetResult.Fails);
                }
                var bud = budgetResult.Data;

                // No budget is sent as -1; any other value must be at least 10, e.g. 9.99 fails
                // and 10 passes.
                outitem.Budget = bud.Type == EEditPriceType.NoBudget ? -1 : bud.Value;

                if (outitem.Budget != -1 && outitem.Budget < 10)
                {
                    return Result.Fail("日预算最低为10元");
                }

                ///排期处理
                var schedulesTime = UpdateSchedules_Schedule.GetValue();
                if (schedulesTime.State != EResultState.Success)
                {
                    return Result.Fail(schedulesTime.Fails);
                }
                var schedList = schedulesTime.Data;

                outitem.Schedule = new ScheduleType()
                {
                    StartDate = schedList.BeginDate,
                    EndDate = schedList.EndDate,
                    Schedule = schedList.Schedules,
                };
                // The charge type is the Tag set by the optimisation target handler.
                outitem.ChargeType = (EChargeType)JwTextBlock_ChargeType.Tag.ToInt(0);

                ///计划出价
                var price = new BidType();
                ///需要区分类型进行出价 处理二阶段
                if (outitem.OptTarget == EOptTarget.Convert)
                {
                    // Skipping the first stage sends SkipFirstStage 1 and stage 2, otherwise 0 and
                    // stage 1; both send the first-stage and optimised bids.
                    if (JwButtonSwitch_SkipFirstStage.IsChecked == true)
                    {
                        price.SkipFirstStage = 1;
                        price.Bid = JwTextBoxNumberDecimal_Bid.Value.ToDouble(0);
                        price.OptBid = JwTextBoxNumberDecimal_BidOpt.Value.ToDouble(0);
                        price.BidStage = 2;
                    }
                    else
                    {
                        price.SkipFirstStage = 0;
                        price.Bid = JwTextBoxNumberDecimal_Bid.Value.ToDouble(0);
                        price.OptBid = JwTextBoxNumberDecimal_BidOpt.Value.ToDouble(0);
                        price.BidStage = 1;
                    }
                    // Deep strategy and deep bid are sent only when the chosen conversion has a
                    // positive deep convert type.
                    if (AdConvertType.HasValue && AdConvertType.Value > 0)
                    {
                        price.DeepConvertStrategy = JwGroupBox_LBid.GetSelectedKey<int>();
                        price.DeepBid = JwTextBoxNumberDecimal_DeepConvBidOpt.Value.ToDouble(0);
                    }
                }
                else
                {
                    // Other targets send the fixed bid at stage 1.
                    price.Bid = JwTextBoxNumberDecimal_BidFix.Value.ToDouble(0);
                    price.BidStage = 1;
                }

                // A positive stage from the restored plan overrides the computed one, e.g. a
                // loaded stage 2 stays 2 even with the skip switch off.
                if (bidInfo.BidStage != null && bidInfo.BidStage > 0)
                {
                    price.BidStage = bidInfo.BidStage;
                }
                outitem.BidType = price;
                return Result.Success();
            }
            catch (Exception e)
            {
                // Exceptions are logged and reported as a generic validation failure; outitem
                // keeps whatever was filled.
                LogHelper.Log.Error("计划创建数据错误", e);
                return Result.Fail("数据验证错误");
            }

        }
    }
}
