/*
 * Lets the user pick an account, group and plan from three linked lists, loads that plan's
 * settings into the editors, and turns the edited settings into batch-add plan items.
 * SetValue(accDic, ...) fills m_Accounts with each account and its groups and plans, binds the
 * list to MyJwUnionBox, then loads the plan that is selected. Later selections reload a plan
 * through OnSelected, and changing the optimization target runs OptTargetChange, which switches
 * the price panels and the charge-type tag and updates the shared OptTarget field. ResultFilter
 * calls GetValue, which reads the controls, validates the name and link, and reports through the
 * shared Result.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Client.Common;
using Prilarix.HuiChuan.Client.Controls.Models;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using HcDb = Prilarix.Data.V3.HuiChuan;
using ResultStateType = Prilarix.HuiChuan.Client.Controls.ResultState;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// 计划批量添加 上传方式
    /// </summary>
    public partial class ModuleStrategySelect : UserControlPopup, IResultFilter<List<BatchAddRuleStrategyGridItem>>
    {
        #region 属性

        /// <summary>
        /// 对象类型
        /// </summary>
        public EObjectiveType ObjectiveType = EObjectiveType.CpcObjective;

        /// <summary>
        /// 优化目标
        /// </summary>
        public EOptTarget OptTarget = EOptTarget.Normal;

        public long? PlanId { get; set; }

        public string PlanName { get; set; }

        public List<QuaveNor.Feed.Lanmenia.Model.Objective> Objectives { get; set; }

        public string TrackArgs { get; set; }

        public bool? EnableAnxt { get; set; }

        public double? Budget { get; set; }

        public QuaveNor.Feed.Lanmenia.Model.ScheduleType Schedule { get; set; }

        public EChargeType? ChargeType { get; set; }

        public BatchAddRuleStrategyGridItem EditorItem { get; set; }

        public List<QuaveNor.Feed.Lanmenia.Model.BidType> Bids { get; set; }

        public EDelivery? Delivery { get; set; }

        #endregion 属性

        // 本地
        private List<KeyValueUnionItem> m_Accounts = new List<KeyValueUnionItem>();

        public ModuleStrategySelect(Dictionary<long, string> accDic, EObjectiveType objType, EOptTarget eOpt)
        {
            InitializeComponent();
            SetValue(accDic, objType, eOpt);
            JwGroupBox_OptimizeTarget.Selected += OptTargetChange;
            UpdateBid_Budget.SetValue(new MEditPriceItem() { Type = EEditPriceType.NoNumber });
            UpdateBid_Budget.SetValue(new MEditPriceItem() { Type = EEditPriceType.NoNumber });
            MyJwUnionBox.Selected += OnSelected;
        }

        /// <summary>
        /// Ignores the passed item and reads the account, group and plan keys from the three lists.
        /// Returns with the controls unchanged if any list has no selection or no plan row is
        /// found. A key that does not convert becomes 0.
        /// </summary>
        private void OnSelected(KeyValueUnionItem a)
        {
            //选择计划
            var itemA = JwUnionBoxList_0.SelectedItem as JwUnionBoxItem;
            if (itemA == null) return;
            var accountId = MyConvert.ToLong(itemA?.Key, 0L);
            var itemG = JwUnionBoxList_1.SelectedItem as JwUnionBoxItem;
            if (itemG == null) return;
            var groupId = MyConvert.ToLong(itemG?.Key, 0L);
            var itemP = JwUnionBoxList_2.SelectedItem as JwUnionBoxItem;
            if (itemP == null) return;
            var planId = MyConvert.ToLong(itemP.Key, 0L);
            //获取计划
            var drItem = BPlan.Select(accountId, planId, new SqlColumn[] {
                HcDb.PlanList.GroupId, HcDb.PlanList.PlanId, HcDb.PlanList.PlanName, HcDb.Plan.OptTarget, HcDb.Plan.Delivery, HcDb.Plan.TrackArgs,
                HcDb.PlanObjective.SchemeUrl, HcDb.Plan.AnxtStatus, HcDb.Plan.Budget, HcDb.Plan.EndDate, HcDb.Plan.StartDate, HcDb.Plan.Schedule,
                HcDb.Plan.ChargeType, HcDb.PlanBidType.SkipFirstStage, HcDb.PlanBidType.Bid, HcDb.PlanObjective.TargetUrl, HcDb.PlanObjective.SiteId,
                HcDb.Plan.Pause, HcDb.Plan.State, HcDb.Plan.Type, HcDb.PlanBidType.SkipFirstStage, HcDb.PlanBidType.OptBid, HcDb.PlanBidType.SlotBidding });
            // A null row means no plan matched the account and plan id, and the editors keep their
            // current values.
            if (drItem == null) return;
            var dr = drItem.Value;
            //流量方式
            JwGroupBox_OptimizeTarget.SetSelectedByKey(dr[HcDb.Plan.OptTarget]);
            //Feed流订阅
            JwGroupBox_Delivery.SetSelectedByKey(dr[HcDb.Plan.Delivery]);
            // Applies the panel layout for the plan's target at once and stores it in OptTarget,
            // which GetValue later copies into every item.
            OptTargetChange(new KeyValueItem() { Key = dr[HcDb.Plan.OptTarget].ToString() });
            //跟踪参数
            JwGroupBox_TrackParameters.SetBinaryText(dr[HcDb.Plan.TrackArgs].ToString());
            //动态修改
            JwButtonSwitch_EnableAnxt.IsChecked = MyConvert.ToBool(dr[HcDb.Plan.AnxtStatus]);
            //计划链接类型
            var targetUrl = new KeyValueItem()
            {
                Key = dr[HcDb.PlanList.PlanId].ToString(),
                Value = dr[HcDb.PlanList.PlanName].ToString(),
                Tag = dr[HcDb.PlanObjective.TargetUrl]
            };
            //制作素材
            if (MyConvert.ToBool(dr[HcDb.PlanObjective.SiteId]))
            {
                // A site-based plan shows its first site page as the link. If the site has no
                // pages, the plan's TargetUrl stays in the Tag.
                var pages = DataHelper.GetSitePages(accountId, dr[HcDb.PlanObjective.SiteId]);
                if (pages.Count > 0)
                {
                    targetUrl.Tag = pages[0];
                }
            }
            // Link type 1 marks a site-based plan and 0 marks a plain URL, using the same SiteId
            // test as above.
            ModuleObjectLink.SetValue(new Models.ModuleObjectLinkItem()
            {
                LinkType = MyConvert.ToBool(dr[HcDb.PlanObjective.SiteId]) ? 1 : 0,
                Value = new List<KeyValueItem>() { targetUrl }
            });
            ModuleObjectLink.SetAccountId(accountId);
            //出价方式
            var editType = EEditPriceType.NoNumber;
            // The budget editor goes into Assign mode only when the converted value is above 0. A
            // negative value is stored as -1. For example, 120 gives Assign/120, 0 gives
            // NoNumber/0, and -5 gives NoNumber/-1.
            if (MyConvert.ToInt(dr, 0) > 0)
            {
                editType = EEditPriceType.Assign;
            }
            var setPrice = new MEditPriceItem()
            {
                Type = editType,
                Value = MyConvert.ToInt(dr, 0) < 0 ? -1 : MyConvert.ToDouble(dr, 0),
            };
            this.UpdateBid_Budget.SetValue(setPrice);
            //推广时段
            var setSchedules = new ModuleScheduleValue()
            {
                BeginDate = MyConvert.ToDateTime(dr[HcDb.Plan.StartDate]),
                EndDate = MyConvert.ToDateTime(dr[HcDb.Plan.EndDate]),
                Schedules = MyJson.Deserialize<List<PlanSchedule>>(dr[HcDb.Plan.Schedule]).ToArray()
            };
            // The plan's start and end dates go in together with the weekly schedule, which is
            // deserialized from the JSON in the Schedule column.
            this.UpdateSchedules_Schedule.SetValue(setSchedules);
            //出价类型
            JwButtonSwitch_SkipFirstStage.IsChecked = 1 == dr[HcDb.PlanBidType.SkipFirstStage];
            // Bid fills both the staged bid box and the fixed bid box, so whichever panel
            // OptTargetChange shows starts with the plan's bid.
            JwTextBoxNumberDecimal_Bid.Value = MyConvert.ToDecimal(dr[HcDb.PlanBidType.Bid]);
            JwTextBoxNumberDecimal_BidOpt.Value = MyConvert.ToDecimal(dr[HcDb.PlanBidType.OptBid]);
            // SlotBidding equal to 1 turns MaxGet on. GetValue writes 1 when the switch is on and
            // 2 when it is off, so the value survives a load and save.
            JwButtonSwitch_MaxGet.IsChecked = 1 == dr[HcDb.PlanBidType.SlotBidding];
            JwTextBoxNumberDecimal_BidFix.Value = MyConvert.ToDecimal(dr[HcDb.PlanBidType.Bid]);
        }

        /// <summary>
        /// Only builds the visual tree. No lists are loaded and no Selected handlers are attached,
        /// so choosing an entry or a target does nothing until other code wires them.
        /// </summary>
        public ModuleStrategySelect()
        {
            InitializeComponent();
        }

        #region IResultFilter<List<BatchAddRuleStrategyGridItem>> 成员

        /// <summary>
        /// A single Result instance serves every GetValue call, which returns it after Fail or
        /// Success has filled it.
        /// </summary>
        public Result<List<BatchAddRuleStrategyGridItem>> Result { get; private set; } = new Result<List<BatchAddRuleStrategyGridItem>>();

        #endregion IResultFilter<List<BatchAddRuleStrategyGridItem>> 成员

        /// <summary>
        /// Maps the chosen target key to the panels that apply to it, then announces the new
        /// condition. The key must be an integer string matching an EOptTarget value.
        /// </summary>
        private void OptTargetChange(KeyValueItem a)
        {
            // Needs an account selected in the first list, because the selected item is cast and
            // dereferenced without a null check.
            var selAccountKey = MyConvert.ToLong((JwUnionBoxList_0.SelectedItem as JwUnionBoxItem).Key, 0L);
            this.OptTarget = (EOptTarget)Convert.ToInt32(a.Key);
            switch (this.OptTarget)
            {
                // Traffic target: single Feed delivery text, CpcOrder charge tag, fixed-bid panel
                // shown, staged panel and dynamic-edit toggle hidden, minimum fixed bid 0.2.
                case EOptTarget.Traffic:
                    this.JwGroupBox_Delivery.ItemsText = "原生Feed推广/Feed流";
                    this.JwTextBlock_ChargeType.Tag = EChargeType.CpcOrder;
                    this.JwTextBlock_ChargeType.Text = "网页类推广目标";
                    this.StackPanel_PriceSetConvert.Visibility = Visibility.Collapsed;
                    this.StackPanel_PriceSet.Visibility = Visibility.Visible;
                    this.JwGroupBox_EnableAnxt.Visibility = Visibility.Collapsed;
                    this.JwTextBlock_BidFix.Text = "出价(元)";
                    // The 0.2 double becomes a decimal minimum for the fixed bid box.
                    this.JwTextBoxNumberDecimal_BidFix.MinValue = new decimal(0.2);
                    break;

                // Form target: same layout as Traffic, but the charge tag is CpcForm, which
                // GetValue turns into the item's ChargeType.
                case EOptTarget.Form:
                    this.JwGroupBox_Delivery.ItemsText = "原生Feed推广/Feed流";
                    this.JwTextBlock_ChargeType.Tag = EChargeType.CpcForm;
                    this.JwTextBlock_ChargeType.Text = "表单预约推广目标";
                    this.StackPanel_PriceSetConvert.Visibility = Visibility.Collapsed;
                    this.StackPanel_PriceSet.Visibility = Visibility.Visible;
                    this.JwGroupBox_EnableAnxt.Visibility = Visibility.Collapsed;
                    this.JwTextBlock_BidFix.Text = "出价(元)";
                    this.JwTextBoxNumberDecimal_BidFix.MinValue = new decimal(0.2);
                    break;

                // Normal target: mixed delivery text, CpcOrder charge tag, staged bid panel and
                // dynamic-edit toggle shown. The fixed-bid label and minimum keep whatever an
                // earlier target set.
                case EOptTarget.Normal:
                    this.JwGroupBox_Delivery.ItemsText = "原生Feed推广-络合Feed流/视频流/详情页/卡片流/原生图文";
                    this.JwTextBlock_ChargeType.Tag = EChargeType.CpcOrder;
                    this.JwTextBlock_ChargeType.Text = "网页类推广目标";
                    this.StackPanel_PriceSetConvert.Visibility = Visibility.Visible;
                    this.StackPanel_PriceSet.Visibility = Visibility.Collapsed;
                    this.JwGroupBox_EnableAnxt.Visibility = Visibility.Visible;
                    break;

                // Any other target leaves the layout as it is, but ConditionChanged below still
                // runs.
                default:
                    break;
            }

            // Broadcasts the account, target and objective type so that code listening on
            // TargetEvent can react to the new condition.
            TargetEvent.ConditionChanged(selAccountKey, this.OptTarget, this.ObjectiveType);
        }

        /// <summary>
        /// 获取数据
        /// </summary>
        /// <returns></returns>
        public Result<List<BatchAddRuleStrategyGridItem>> GetValue()
        {
            // The account comes from the first list and the id passed to BPlan.Select comes from
            // the third list. A missing selection becomes 0 through the null-conditional access
            // and the default.
            var itemA = JwUnionBoxList_0.SelectedItem as JwUnionBoxItem;
            var accountId = MyConvert.ToLong(itemA?.Key, 0L);
            var itemG = JwUnionBoxList_2.SelectedItem as JwUnionBoxItem;
            var groupId = MyConvert.ToLong(itemG?.Key, 0L);
            // From this row only TargetUrl and SchemeUrl are used below. Every other field comes
            // from the controls.
            var drItem = BPlan.Select(accountId, groupId, new SqlColumn[] {
                HcDb.PlanList.GroupId, HcDb.PlanList.PlanId, HcDb.PlanList.PlanName, HcDb.Plan.OptTarget, HcDb.Plan.Delivery, HcDb.Plan.TrackArgs,
                HcDb.PlanObjective.SchemeUrl, HcDb.Plan.AnxtStatus, HcDb.Plan.Budget, HcDb.Plan.EndDate, HcDb.Plan.StartDate, HcDb.Plan.Schedule,
                HcDb.Plan.ChargeType, HcDb.PlanBidType.SkipFirstStage, HcDb.PlanBidType.Bid, HcDb.PlanObjective.TargetUrl, HcDb.PlanObjective.SiteId,
                HcDb.Plan.Pause, HcDb.Plan.State, HcDb.Plan.Type, HcDb.PlanBidType.SkipFirstStage, HcDb.PlanBidType.OptBid, HcDb.PlanBidType.SlotBidding,
                HcDb.Plan.EnableAnxt });
            // No matching plan row ends with the failure text before any control is read.
            if (drItem == null) return this.Result.Fail("未选择计划");
            var dr = drItem.Value;

            // The objective type's description replaces the {系统号} placeholder in the name
            // template.
            var obj = ObjectiveType.ToDesc();
            var formDatas = new List<string>();
            var planNames = PlanNameDynamic.GetText();
            // An empty template fails at once. Only one name is built, so {序号} is always replaced
            // with 1.
            if (string.IsNullOrEmpty(planNames))
            {
                return this.Result.Fail("批量添加计划名称不能为空");
            }
            var planName = planNames
                .Replace("{系统号}", obj)
                .Replace("{yyyy-MM-dd}", DateTime.Now.ToString("yyyy-MM-dd"))
                .Replace("{yyyyMMdd}", DateTime.Now.ToString("yyyyMMdd"))
                .Replace("{序号}", 1.ToString());
            //特殊字符处理
            planName = StringHelper.ReplaceSpecialChar(planName);
            // The limit counts bytes in Encoding.Default after special characters are removed.
            // That is UTF-8 on .NET Core, where 17 CJK characters make 51 bytes and fail while 16
            // pass. On .NET Framework it is the system ANSI code page.
            if (Encoding.Default.GetByteCount(planName) > 50)
            {
                return this.Result.Fail($"批量添加计划名称超过30个字符，其中包含的特殊字符% < > ' \\ \" : | = + & 会被去掉" + planName);
            }
            // formDatas holds exactly one name, which pairs by index with the link list below.
            formDatas.Add(planName);

            //批量模型
            var addItem = new BatchAddRuleStrategyGridItem();
            // The selected delivery key is converted to an int, with 0 when it does not convert.
            addItem.Delivery = (EDelivery)MyConvert.ToInt(JwGroupBox_Delivery.GetSelectedKey(), 0);
            addItem.TrackArgs = JwGroupBox_TrackParameters.GetBinaryText();
            //动态修改
            if (this.JwGroupBox_EnableAnxt.Visibility == Visibility.Visible)
            {
                // EnableAnxt is set only when the toggle is visible (the Normal layout) and has a
                // value. Otherwise the item keeps its default.
                if (JwButtonSwitch_EnableAnxt.IsChecked != null)
                {
                    addItem.EnableAnxt = JwButtonSwitch_EnableAnxt.IsChecked.Value;
                }
            }
            //计划预算
            var getbudgetResult = UpdateBid_Budget.GetValue();
            // A failure in the budget editor returns that editor's own messages, and the remaining
            // editors are not read.
            if (getbudgetResult.State != ResultStateType.Success)
            {
                return Result.Fail(getbudgetResult.Fails);
            }
            var valueBudget = getbudgetResult.Data;
            // NoNumber is stored as a budget of -1, which SetValue turns back into NoNumber. For
            // example, Assign/300 gives 300 and NoNumber gives -1.
            addItem.Budget = valueBudget.Type == EEditPriceType.NoNumber ? -1 : valueBudget.Value;
            //推广时段
            var getSchedulesResult = UpdateSchedules_Schedule.GetValue();
            // A failure in the schedule editor is passed on the same way as a budget failure.
            if (getSchedulesResult.State != ResultStateType.Success)
            {
                return Result.Fail(getSchedulesResult.Fails);
            }
            var valueSchedules = getSchedulesResult.Data;
            addItem.Schedule = new QuaveNor.Feed.Lanmenia.Model.ScheduleType()
            {
                StartDate = valueSchedules.BeginDate,
                EndDate = valueSchedules.EndDate,
                Schedule = valueSchedules.Schedules,
            };
            //收费方式
            addItem.ChargeType = (EChargeType)MyConvert.ToInt(JwTextBlock_ChargeType.Tag, 0);
            // Takes the target from the most recent OptTargetChange, or from the constructor
            // argument if it never ran.
            addItem.OptTarget = this.OptTarget;
            //出价方式
            QuaveNor.Feed.Lanmenia.Model.BidType bidType = new QuaveNor.Feed.Lanmenia.Model.BidType();
            // Normal uses the two-stage bid, reading both Bid and OptBid: skipping the first stage
            // sets stage 2 and SkipFirstStage 1, and otherwise it is stage 1 and 0. Other targets
            // send only the fixed bid at stage 1 and leave SkipFirstStage at its default.
            if (addItem.OptTarget == EOptTarget.Normal)
            {
                // （选填）出价方式 +1
                if (true == JwButtonSwitch_SkipFirstStage.IsChecked)
                {
                    bidType.SkipFirstStage = 1;
                    bidType.Bid = MyConvert.ToDouble(JwTextBoxNumberDecimal_Bid.Value);
                    bidType.OptBid = MyConvert.ToDouble(JwTextBoxNumberDecimal_BidOpt.Value);
                    bidType.BidStage = 2;// （选填）出价阶段
                }
                else
                {
                    bidType.SkipFirstStage = 0;
                    bidType.Bid = MyConvert.ToDouble(JwTextBoxNumberDecimal_Bid.Value);
                    bidType.OptBid = MyConvert.ToDouble(JwTextBoxNumberDecimal_BidOpt.Value);
                    bidType.BidStage = 1;// （选填）出价阶段
                }
            }
            else
            {
                bidType.Bid = MyConvert.ToDouble(JwTextBoxNumberDecimal_BidFix.Value);
                bidType.BidStage = 1;// （选填）出价阶段
            }
            // （选填）控成本。1：自动控制,2：不控成本
            bidType.SlotBidding = JwButtonSwitch_MaxGet.IsChecked.Value ? 1 : 2;
            // The same BidType object is assigned to every item built in the loop below.
            addItem.BidType = bidType;
            //字段

            var targetUrl = (string)dr[HcDb.PlanObjective.TargetUrl];
            // The link is taken from the stored plan row, not from ModuleObjectLink.
            var targetUrls = new List<string>();
            if (string.IsNullOrEmpty(targetUrl))
            {
                targetUrls.Add(targetUrl.ToString());
            }
            // Fails when the URL is over 1024 bytes in Encoding.Default.
            if (Encoding.Default.GetByteCount(targetUrl) > 1024)
            {
                return this.Result.Fail($"网址超过 255 个字符");
            }
            if (!targetUrl.ToString().StartsWith("http://") &&
                !targetUrl.ToString().StartsWith("https://") &&
                !targetUrl.ToString().StartsWith("itms-apps://"))
            {
                return this.Result.Fail("请输入 http://,https://或itms-apps://类的地址 (示例 http://example.com/a.html)");
            }
            // This appends the checked URL as the link paired with the single plan name.
            targetUrls.Add(targetUrl);

            // Names and links pair by index, so the two lists must be non-empty and equal in
            // length.
            if (formDatas.Count <= 0 || formDatas.Count != targetUrls.Count)
            {
                return this.Result.Fail("数量不一致");
            }
            var add = new List<BatchAddRuleStrategyGridItem>();
            // Each item copies the shared settings from addItem and takes its own name and link at
            // index i. SchemeUrl comes from the plan row.
            for (int i = 0; i < formDatas.Count; i++)
            {
                var item = new BatchAddRuleStrategyGridItem()
                {
                    BidType = addItem.BidType,
                    Budget = addItem.Budget,
                    ChargeType = addItem.ChargeType,
                    Delivery = addItem.Delivery,
                    EnableAnxt = addItem.EnableAnxt,
                    OptTarget = addItem.OptTarget,
                    PlanStrategyName = formDatas[i],
                    Schedule = addItem.Schedule,
                    TrackArgs = addItem.TrackArgs,
                    Link = targetUrls[i],
                    GroupTargetUrl = addItem.GroupTargetUrl,
                    SchemeUrl = (string)dr[HcDb.PlanObjective.SchemeUrl]
                };
                add.Add(item);
            }
            // On success, Result holds one item per name.
            return this.Result.Success(add);
        }

        /// <summary>
        /// 初始化数据
        /// </summary>
        public void SetValue(Dictionary<long, string> accDic, EObjectiveType objType, EOptTarget eOpt)
        {
            // Stores the objective type and target that the group and plan queries below filter
            // on.
            this.ObjectiveType = objType;
            this.OptTarget = eOpt;

            // Account entries come first, then each account's groups and plans. The list is never
            // cleared, so a second call appends a second copy of every entry.
            m_Accounts.AddRange(accDic.Select(a => new KeyValueUnionItem(a.Key, a.Value)));

            foreach (var kv in accDic)
            {
                // Groups are loaded per account and filtered by objective type. An account with no
                // groups adds nothing here.
                var drGroupTotal = BGroup.SelectNotNullGroup(kv.Key, objType, HcDb.GroupList.GroupId, HcDb.GroupList.GroupName);
                if (drGroupTotal.Count > 0)
                {
                    var kitemGroup = SelectManager.SelectGroup1(kv.Key, drGroupTotal, this.OptTarget);
                    m_Accounts.AddRange(kitemGroup);
                }

                // Plans are filtered by both objective type and optimization target, so the list
                // offers only plans that match the chosen target.
                var drPlanTotal = BPlan.SelectList1(kv.Key, objType, eOpt, new SqlColumn[] { HcDb.PlanList.GroupId,
                    HcDb.PlanList.PlanId, HcDb.PlanList.PlanName, HcDb.Group.DeliveryMode });
                if (drPlanTotal.Count > 0)
                {
                    var kitemPlan = SelectManager.SelectPlan1(kv.Key, drPlanTotal);
                    m_Accounts.AddRange(kitemPlan);
                }
            }
            // After binding, the selections in the three lists decide which plan is loaded. Any
            // list without a selection ends the method.
            MyJwUnionBox.SetDataSource(m_Accounts);
            var itemA = JwUnionBoxList_0.SelectedItem as JwUnionBoxItem;
            if (itemA == null) return;
            var accountId = MyConvert.ToLong(itemA?.Key, 0L);
            var itemG = JwUnionBoxList_1.SelectedItem as JwUnionBoxItem;
            if (itemG == null) return;
            var groupId = MyConvert.ToLong(itemG?.Key, 0L);
            var itemP = JwUnionBoxList_2.SelectedItem as JwUnionBoxItem;
            if (itemP == null) return;
            var planId = MyConvert.ToLong(itemP?.Key, 0L);
            //获取计划
            var drItem = BPlan.Select(accountId, planId, new SqlColumn[] {
                HcDb.PlanList.GroupId, HcDb.PlanList.PlanId, HcDb.PlanList.PlanName, HcDb.Plan.OptTarget, HcDb.Plan.Delivery, HcDb.Plan.TrackArgs,
                HcDb.PlanObjective.SchemeUrl, HcDb.Plan.AnxtStatus, HcDb.Plan.Budget, HcDb.Plan.EndDate, HcDb.Plan.StartDate, HcDb.Plan.Schedule,
                HcDb.Plan.ChargeType, HcDb.PlanBidType.SkipFirstStage, HcDb.PlanBidType.Bid, HcDb.PlanObjective.TargetUrl, HcDb.PlanObjective.SiteId,
                HcDb.Plan.Pause, HcDb.Plan.State, HcDb.Plan.Type, HcDb.PlanBidType.SkipFirstStage, HcDb.PlanBidType.OptBid, HcDb.PlanBidType.SlotBidding });
            // From here the load matches OnSelected, except that the schedule value below carries
            // only the begin and end dates and not the weekly Schedules entries.
            if (drItem == null) return;
            var dr = drItem.Value;
            //流量方式
            JwGroupBox_OptimizeTarget.SetSelectedByKey(dr[HcDb.Plan.OptTarget]);
            //Feed流订阅
            JwGroupBox_Delivery.SetSelectedByKey(dr[HcDb.Plan.Delivery]);
            // Sets OptTarget and the panel layout from the loaded plan, replacing the eOpt value
            // stored above.
            OptTargetChange(new KeyValueItem() { Key = dr[HcDb.Plan.OptTarget].ToString() });
            //计划链接类型
            var targetUrl = new KeyValueItem()
            {
                Key = dr[HcDb.PlanList.PlanId].ToString(),
                Value = dr[HcDb.PlanList.PlanName].ToString(),
                Tag = dr[HcDb.PlanObjective.TargetUrl]
            };
            //制作素材
            if (MyConvert.ToBool(dr[HcDb.PlanObjective.SiteId]))
            {
                // The first page of the plan's site replaces TargetUrl as the shown link, as in
                // OnSelected.
                var pages = DataHelper.GetSitePages(accountId, dr[HcDb.PlanObjective.SiteId]);
                if (pages.Count > 0)
                {
                    targetUrl.Tag = pages[0];
                }
            }
            ModuleObjectLink.SetValue(new Models.ModuleObjectLinkItem()
            {
                LinkType = MyConvert.ToBool(dr[HcDb.PlanObjective.SiteId]) ? 1 : 0,
                Value = new List<KeyValueItem>() { targetUrl }
            });
            // Gives the link editor the account that owns the plan.
            ModuleObjectLink.SetAccountId(accountId);
            //跟踪参数
            JwGroupBox_TrackParameters.SetBinaryText(dr[HcDb.Plan.TrackArgs].ToString());
            //动态修改
            JwButtonSwitch_EnableAnxt.IsChecked = MyConvert.ToBool(dr[HcDb.Plan.AnxtStatus]);
            //出价方式
            var editType = EEditPriceType.NoNumber;
            // Same budget mapping as in OnSelected: positive gives Assign, negative becomes -1 in
            // NoNumber mode. The constructor later resets the budget to NoNumber.
            if (MyConvert.ToInt(dr, 0) > 0)
            {
                editType = EEditPriceType.Assign;
            }
            var setPrice = new MEditPriceItem()
            {
                Type = editType,
                Value = MyConvert.ToInt(dr, 0) < 0 ? -1 : MyConvert.ToDouble(dr, 0),
            };
            this.UpdateBid_Budget.SetValue(setPrice);
            //推广时段
            var setSchedules = new ModuleScheduleValue()
            {
                BeginDate = MyConvert.ToDateTime(dr[HcDb.Plan.StartDate]),
                EndDate = MyConvert.ToDateTime(dr[HcDb.Plan.EndDate]),
            };
            // Passes only the dates, so the schedule editor's Schedules stay at whatever it had
            // before.
            this.UpdateSchedules_Schedule.SetValue(setSchedules);
            //出价类型
            JwButtonSwitch_SkipFirstStage.IsChecked = 1 == dr[HcDb.PlanBidType.SkipFirstStage];
            // Fills both bid boxes with the stored bid so that either panel starts with it.
            JwTextBoxNumberDecimal_Bid.Value = MyConvert.ToDecimal(dr[HcDb.PlanBidType.Bid]);
            JwTextBoxNumberDecimal_BidOpt.Value = MyConvert.ToDecimal(dr[HcDb.PlanBidType.OptBid]);
            JwButtonSwitch_MaxGet.IsChecked = 1 == dr[HcDb.PlanBidType.SlotBidding];
            JwTextBoxNumberDecimal_BidFix.Value = MyConvert.ToDecimal(dr[HcDb.PlanBidType.Bid]);
        }

        /// <summary>
        /// 初始化数据
        /// </summary>
        public void SetValue(List<BatchAddRuleStrategyGridItem> datas)
        {
        }

        /// <summary>
        /// Returns GetValue's outcome unchanged, so the same validation messages reach the code
        /// that calls ResultFilter.
        /// </summary>
        public override IResult ResultFilter()
        {
            return GetValue();
        }
    }
}
