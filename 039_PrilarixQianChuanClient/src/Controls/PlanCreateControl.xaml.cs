/*
 * Builds a plan create-or-edit popup out of five sub-controls (rule, aweme, delivery setting,
 * target, idea) and keeps them in step by forwarding the account, marketing goal, scene and
 * external action chosen in PlanRule, PlanAweme and PlanDeliverySetting to the others. The
 * sub-controls are created and wired in the constructor, then placed into their hosts once the
 * dispatcher is idle after Loaded. GetValue reads every sub-control in a fixed order and expands
 * the result into one PlanEdit per group id and plan name. SetValue goes the other way, loading
 * one existing PlanEdit into the sub-controls and keeping its PlanId so that later results target
 * that plan.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.QianChuan;
// QianChuan's tables are named through Tables where the SDK (QuaveNor.Feed.Qianchuan) has classes of the same name.
using Tables = Prilarix.Data.V3.QianChuan;
using Prilarix.Login.V4;
using Prilarix.QianChuan.Bll;
using Prilarix.QianChuan.Client.Controls.Interface;
using Prilarix.QianChuan.Client.Controls.Models;
using QuaveNor.Feed.Qianchuan;
using QuaveNor.Ellanix.V4;
using static QuaveNor.Ellanix.V4.Account;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using EState = Prilarix.QianChuan.Client.Controls.Models.ResultState;

namespace Prilarix.QianChuan.Client.Controls
{
    using Prilarix.QianChuan.Client.Controls.Models;
    /// <summary>
    /// 秒级千川-自定义定向-计划编辑
    /// </summary>
    public partial class PlanCreateControl : UserControlPopup, IResultFilter<List<SelectedIndex<PlanEdit>>>
    {
        /// <summary>
        /// 客户和投放
        /// </summary>
        public PlanRule PlanRule { get; set; }

        /// <summary>
        /// The four private sub-controls are built only in Init and never call each other; every
        /// value passes between them through the handlers in this class.
        /// </summary>
        private PlanAweme PlanAweme { get; set; }

        private PlanDeliverySetting PlanDeliverySetting { get; set; }

        private PlanTarget PlanTarget { get; set; }

        private PlanIdea PlanIdea { get; set; }

        /// <summary>
        /// 计划ID
        /// </summary>
        public long PlanId { get; set; }

        /// <summary>
        /// 初始化控件
        /// </summary>
        public PlanCreateControl()
        {
            InitializeComponent();
            // Init runs after InitializeComponent, so the Loaded handler it adds can use the XAML
            // content hosts.
            Init();
        }

        /// <summary>
        /// Creates the sub-controls and subscribes to their events before calling
        /// PlanRule.SetValue(), so any selection event raised during that call already reaches the
        /// handlers below.
        /// </summary>
        void Init()
        {
            PlanRule = new PlanRule();
            PlanAweme = new PlanAweme();
            PlanDeliverySetting = new PlanDeliverySetting();
            PlanTarget = new PlanTarget();
            PlanIdea = new PlanIdea();

            //客户和投放
            PlanRule.SelectAccountEvent += PlanRule_SelectAccountEvent;
            PlanRule.SelectRuleEvent += PlanRule_SelectRuleEvent;
            PlanRule.SelectMarketingSceneEvent += PlanRule_SelectMarketingSceneEvent;

            PlanAweme.AwemeTypeEvent += PlanAweme_AwemeTypeEvent;  

            PlanDeliverySetting.GetAwemeIdAndProductId += PlanDeliverySetting_GetAwemeIdAndProductId;
            PlanDeliverySetting.PlanExternalActionEvent += PlanDeliverySetting_PlanExternalActionEvent;

            //初始化方法
            PlanRule.SetValue();

            // Attaching the sub-controls is deferred to Loaded so it happens only once the control
            // is in the visual tree.
            Loaded += PlanCreateControl_Loaded;
        }

        /// <summary>
        /// 当抖音账户选择变化的时候的事件
        /// </summary>
        private void PlanAweme_AwemeTypeEvent(bool obj)
        {
            // PlanIdea receives the new aweme type first, then the external action currently
            // selected in PlanDeliverySetting, so its options are rebuilt with both values
            // current.
            PlanIdea.AwemeType = obj;
            PlanIdea.SetExternalAction(PlanDeliverySetting.JwGroupBox_ExternalAction.GetSelectedKey<int>());
        }

        private void PlanDeliverySetting_GetAwemeIdAndProductId()
        {
            // Raised by PlanDeliverySetting when it needs the current ids; only the first selected
            // item of each list is used.
            List<JwComboBoxItem> awemeIds = this.PlanAweme.JwComboBox_AwemeList.GetSelectedItems();
            List<JwComboBoxItem> productIds = this.PlanAweme.JwComboBox_ProductList.GetSelectedItems();
            var item = this.PlanRule.JwGroupBox_MarketingGoal.GetSelectedKey<int>();
            // For XinXiLiu the product id is pushed and the aweme id cleared; any other goal does
            // the reverse, so at most one of the two is set. If the matching list has nothing
            // selected, the previous value is left as it was.
            if (item == (int)EMarketingGoal.XinXiLiu)
            {
                if (productIds.Count > 0)
                {
                    PlanDeliverySetting.ProductId = productIds.First().Key.ToNullableLong();
                }
                PlanDeliverySetting.AwemeId = null;
            }
            else
            {
                if (awemeIds.Count > 0)
                {
                    PlanDeliverySetting.AwemeId = awemeIds.First().Key.ToNullableLong();
                }
                PlanDeliverySetting.ProductId = null;
            }

        }
        /// <summary>
        /// 投放场景选择变化的时候的事件
        /// </summary>
        /// <param name="obj"></param>
        private void PlanRule_SelectMarketingSceneEvent(int obj)
        {
            // Each dependent sub-control gets the new scene; PlanTarget also needs the current
            // marketing goal, read here from PlanRule because this event only carries the scene.
            PlanDeliverySetting.SelectMarketingScene(obj);
            PlanTarget._MarketingScene = obj;
            PlanTarget.SetValue(this.PlanRule.JwGroupBox_MarketingGoal.GetSelectedKey<int>());

            PlanIdea._MarketingScene = obj;
            PlanIdea.SetValue();
        }

        /// <summary>
        /// 设置外部跳转
        /// </summary>
        private void PlanDeliverySetting_PlanExternalActionEvent(int obj)
        {
            // The event argument is not used; the key is read again from PlanDeliverySetting's own
            // group box.
            PlanIdea.SetExternalAction(this.PlanDeliverySetting.JwGroupBox_ExternalAction.GetSelectedKey<int>());
        }

        /// <summary>
        /// 当推广目的选择变化的时候的事件
        /// </summary>
        /// <param name="obj"></param>
        private void PlanRule_SelectRuleEvent(int obj)
        {
            // With the ZhiBo goal the product list is hidden; every other goal shows it.
            if (obj == (int)EMarketingGoal.ZhiBo)
            {
                PlanAweme.JwGroupBox_ProductList.Visibility = Visibility.Collapsed;
            }
            else
            {
                PlanAweme.JwGroupBox_ProductList.Visibility = Visibility.Visible;
            }
            // The goal must be stored before SetExternalAction and SetScheduleType run, since both
            // are called right after it on the same control.
            this.PlanDeliverySetting._MarketingGoal = obj;
            this.PlanDeliverySetting.SetExternalAction(obj);
            this.PlanDeliverySetting.SetScheduleType();

            PlanTarget.SetValue(obj);

            PlanIdea._MarketingGoal = obj;
            PlanIdea.SetValue();
        }

        /// <summary>
        /// 账户选择变化的时候的事件
        /// </summary>
        /// <param name="obj"></param>
        private void PlanRule_SelectAccountEvent(long obj)
        {
            // The new account id goes to all four dependent sub-controls; PlanIdea then rebuilds
            // via SetValue() using that id.
            this.PlanAweme.SetAccountItem(obj);
            this.PlanDeliverySetting.AccountId = obj;

            PlanTarget.SetAccountItem(obj);

            PlanIdea.AccountId = obj;
            PlanIdea.SetValue();    
        }

        private void PlanCreateControl_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {


                // Each host is filled only while it is empty, so a second Loaded (for example
                // after the popup is shown again) does not re-attach a sub-control.
                if (this.ContentControl_Rule.Content == null)
                {
                    // ApplicationIdle priority queues the assignment until the dispatcher has
                    // finished its pending work, so the popup appears before the heavier
                    // sub-controls are attached.
                    Dispatcher.BeginInvoke(new Action(() => { ContentControl_Rule.Content = this.PlanRule; }), System.Windows.Threading.DispatcherPriority.ApplicationIdle);
                }
                if (this.ContentControl_Aweme.Content == null)
                {
                    Dispatcher.BeginInvoke(new Action(() => { ContentControl_Aweme.Content = this.PlanAweme; }), System.Windows.Threading.DispatcherPriority.ApplicationIdle);
                }
                if (this.ContentControl_DeliverySetting.Content == null)
                {
                    Dispatcher.BeginInvoke(new Action(() => { ContentControl_DeliverySetting.Content = this.PlanDeliverySetting; }), System.Windows.Threading.DispatcherPriority.ApplicationIdle);
                }           
                if (this.ContentControl_Target.Content == null)
                {
                    Dispatcher.BeginInvoke(new Action(() => { ContentControl_Target.Content = this.PlanTarget; }), System.Windows.Threading.DispatcherPriority.ApplicationIdle);
                }
                if (this.ContentControl_Idea.Content == null)
                {
                    Dispatcher.BeginInvoke(new Action(() => { ContentControl_Idea.Content = this.PlanIdea; }), System.Windows.Threading.DispatcherPriority.ApplicationIdle);
                }
                                    

                // Always opens on the first navigation page, even when the hosts were already
                // filled.
                this.MyJwNavigationBar_PageAdd.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                // Failures while setting up the pages are logged and swallowed, so the popup stays
                // open.
                log4net.LogManager.GetLogger("Log.WinSystem").Error("金沙创建计划初始化控件加载事件", ex);
            }
        }

        #region 接口
        /// <summary>
        /// 结果
        /// </summary>
        public Result<List<SelectedIndex<PlanEdit>>> Result { get; private set; } = new Result<List<SelectedIndex<PlanEdit>>>();
        /// <summary>
        /// 获取数据
        /// </summary>
        public Result<List<SelectedIndex<PlanEdit>>> GetValue()
        {
            // Sections are checked in the order rule, aweme, delivery setting, target, idea; the
            // first failing one ends the call with the message of its first failure.
            var list = new List<SelectedIndex<PlanEdit>>();
            var planEditList = new List<PlanEdit>();
            string planName = "";
            Result<PlanRuleItem> planRuleIte = PlanRule.GetValue();
            if (planRuleIte.State != EState.Success) return Result.Fail(planRuleIte.Fails[0].Message);

            var awemeItemResult = PlanAweme.GetValue();
            if (awemeItemResult.State != EState.Success) return Result.Fail(awemeItemResult.Fails[0].Message);

            var planDeliverySettingItem = PlanDeliverySetting.GetValue();
            if (planDeliverySettingItem.State != EState.Success) return Result.Fail(planDeliverySettingItem.Fails[0].Message);

            var planTargetResult = this.PlanTarget.GetValue();
            if (planTargetResult.State != EState.Success) return Result.Fail(planTargetResult.Fails[0].Message);

            var planIdeaResult = this.PlanIdea.GetValue();
            if (planIdeaResult.State != EState.Success) return Result.Fail(planIdeaResult.Fails[0].Message);

            // j numbers duplicate names. It starts at 1 and grows by one for every plan after the
            // first, whether or not a duplicate was found.
            int j = 1;
            foreach (long groupid in planRuleIte.Data.GroupIds)
            {
                foreach (var item in planRuleIte.Data.PlanNames)
                {
                    PlanEdit planEdit = new PlanEdit();
                    planEdit.DeliverySetting = new DeliverySetting();
                    planName = item;
                    // Example with GroupIds [10, 20, 30] and PlanNames ["A"]: the first plan is
                    // "A" (list empty, j stays 1), the second finds "A" and becomes "A01" (j
                    // becomes 2), the third also finds "A" and becomes "A02" (j becomes 3).
                    if (planEditList.Count > 0)
                    {
                        var sub = planEditList.FindAll(t => t.PlanName == planName);
                        if (sub != null && sub.Count > 0)
                        {
                            planName = planName + $"0{j.ToString()}";
                        }
                        j++;
                    }

                    planEdit.AccountId = planRuleIte.Data.AccId;
                    planEdit.GroupId = groupid;
                    // PlanId is only above zero after SetValue loaded an existing plan; a new plan
                    // leaves it unset.
                    if (PlanId > 0) planEdit.PlanId = PlanId;
                    planEdit.MarketingGoal = planRuleIte.Data.MarketingGoal;

                    planEdit.MarketingScene = planRuleIte.Data.MarketingScene;
                    planEdit.PromotionWay = planRuleIte.Data.PromotionWay;
                    // A name equal to the loaded plan's old name is sent as null, so only a
                    // changed name is carried in the edit.
                    planEdit.PlanName = planName == planRuleIte.Data.OldPlanName ? null : planName;
                    planEdit.IsIntelligent = planDeliverySettingItem.Data.IsIntelligent;
                    // The first aweme key is used for every plan. Product ids are copied only for
                    // the XinXiLiu goal, matching the product-or-aweme split made for
                    // PlanDeliverySetting.
                    planEdit.AwemeId = awemeItemResult.Data.AwemeItem.First().Key;
                    if (planEdit.MarketingGoal == EMarketingGoal.XinXiLiu) planEdit.ProductIds = awemeItemResult.Data.ProductItem.Keys?.ToArray();
                    // All plans share the same DeliverySetting, Audience and creative objects; no
                    // copies are made per plan.
                    planEdit.DeliverySetting = planDeliverySettingItem.Data;
                    planEdit.Audience = planTargetResult.Data;
                    planEdit.CreativeMaterialMode = planIdeaResult.Data.CreativeMaterialMode;
                    planEdit.FirstIndustryId = planIdeaResult.Data.FirstIndustryId;
                    planEdit.SecondIndustryId = planIdeaResult.Data.SecondIndustryId;
                    planEdit.ThirdIndustryId = planIdeaResult.Data.ThirdIndustryId;
                    planEdit.AdKeywords = planIdeaResult.Data.AdKeywords;
                    planEdit.CreativeList = planIdeaResult.Data.CreativeList;
                    planEdit.CreativeAutoGenerate = planIdeaResult.Data.CreativeAutoGenerate;
                    planEdit.DynamicCreative = planIdeaResult.Data.DynamicCreative;
                    planEdit.IsHomepageHide = planIdeaResult.Data.IsHomepageHide;
                    planEdit.ProgrammaticCreativeMediaList = planIdeaResult.Data.ProgrammaticCreativeMediaList;
                    planEdit.ProgrammaticCreativeCard = planIdeaResult.Data.ProgrammaticCreativeCard;
                    planEdit.ProgrammaticCreativeTitleList = planIdeaResult.Data.ProgrammaticCreativeTitleList;
                    // Keywords are copied only for the LinkBid scene and only when at least one
                    // keyword exists.
                    if (planEdit.MarketingScene == EMarketingScene.LinkBid && planDeliverySettingItem.Data.Keywords != null && planDeliverySettingItem.Data.Keywords.Count > 0)
                    {
                        planEdit.Keywords = planDeliverySettingItem.Data.Keywords.ToArray();
                    }
                    planEditList.Add(planEdit);
                }
            }

            // Every plan is wrapped in a single SelectedIndex keyed by the platform value and the
            // account id.
            list.Add(new SelectedIndex<PlanEdit>((int)EPlatform.QianChuan, planRuleIte.Data.AccId, planEditList, 0));

            return Result.Success(list);
        }

        /// <summary>
        /// 滤镜接口
        /// </summary>
        /// <returns></returns>
        public override IResult ResultFilter() => this.GetValue();


        /// <summary>
        /// 设置页面的值
        /// </summary>
        /// <param name="data"></param>
        public void SetValue(List<SelectedIndex<PlanEdit>> data)
        {
            // A null or empty list leaves the form untouched. Otherwise only the first PlanEdit of
            // the first entry is loaded.
            if (data == null || data.Count == 0) return;

            var planEditItem = new PlanEdit();
            planEditItem = data[0].keys[0];
            PlanId = planEditItem.PlanId;


            List<AccItem> list = new List<AccItem>();
            // Accounts are matched by comparing Aid with the account id as a string; if none
            // matches, PlanRule gets an empty account list.
            var acc = AppConfig.AccountList.Find(a => a.Aid == planEditItem.AccountId.ToString());
            if (acc != null)
            {
                list.Add(acc);
            }

            //设置客户和投放
            PlanRuleItem TwoPlanItem = new PlanRuleItem();
            TwoPlanItem.AccId = planEditItem.AccountId;
            // Group id and group name are not in the PlanEdit, so they are read from stored plan
            // data by account and plan id; both values are cast directly from the reader.
            var reader = BPlan.Select(planEditItem.AccountId, planEditItem.PlanId, Tables.Group.GroupId, Tables.GroupList.GroupName, Tables.Group.MarketingScene);
            long gid = (long)reader[Tables.Group.GroupId];
            string groupName = (string)reader[Tables.GroupList.GroupName];
            TwoPlanItem.GroupName = groupName;
            TwoPlanItem.PlanNames = new List<string>();
            TwoPlanItem.PlanNames.Add(planEditItem.PlanName);
            TwoPlanItem.MarketingGoal = planEditItem.MarketingGoal;
            TwoPlanItem.MarketingScene = planEditItem.MarketingScene;
            TwoPlanItem.PromotionWay = planEditItem.PromotionWay;
            // OldPlanName is kept so that GetValue can send a null name when the name is
            // unchanged.
            this.PlanRule.OldPlanName = planEditItem.PlanName;
            this.PlanRule.GroupId = gid;
            this.PlanRule.SetAccountItems(list);
            this.PlanRule.SetValue(TwoPlanItem);

            //设置抖音ID和产品ID
            AwemeProduct awemeProductItem = new AwemeProduct();
            awemeProductItem.AwemeItem = new Dictionary<long, string>();
            // The aweme id is added with an empty label, and only the first product id is loaded.
            // With no product ids the product list is hidden, as it is for the ZhiBo goal.
            awemeProductItem.AwemeItem.Add(planEditItem.AwemeId, "");
            if (planEditItem.ProductIds != null)
            {
                awemeProductItem.ProductItem = new Dictionary<long, string>();
                awemeProductItem.ProductItem.Add(planEditItem.ProductIds.First(), "");
            }
            else
            {
                PlanAweme.JwGroupBox_ProductList.Visibility = Visibility.Collapsed;
            }
            PlanAweme.SetValue(awemeProductItem);

            //设置投放版位
            var keywrods = planEditItem.Keywords;
            // IsIntelligent and Keywords are kept on PlanEdit itself, so they are copied into its
            // DeliverySetting (keywords as a list, or null) before that object goes to
            // PlanDeliverySetting.
            planEditItem.DeliverySetting.IsIntelligent = planEditItem.IsIntelligent;
            var newbuildSetting = planEditItem.DeliverySetting;
            newbuildSetting.Keywords = keywrods?.ToList();
            PlanIdea._MarketingGoal = (int)planEditItem.MarketingGoal;
            PlanIdea._MarketingScene = (int)planEditItem.MarketingScene;
            PlanDeliverySetting.SetValue(newbuildSetting);

            PlanIdea._MarketingScene = (int)planEditItem.MarketingScene;
            //设置推广目的            
            PlanTarget.SetValue((int)planEditItem.MarketingGoal);
            //设置投放目标 
            PlanTarget._AccountId = planEditItem.AccountId;
            PlanTarget.SetValue(planEditItem.Audience);

            //设置创意信息
            PlanIdea.AccountId = planEditItem.AccountId;
            PlanIdea._MarketingGoal = (int)planEditItem.MarketingGoal;
            PlanIdea._MarketingScene = (int)planEditItem.MarketingScene;
            PlanIdea._ExternalAction = (int)planEditItem.DeliverySetting.ExternalAction;
            // The parameterless SetValue() rebuilds PlanIdea from the account, goal, scene and
            // external action set just above; the stored creative values are applied after it.
            PlanIdea.SetValue();
            PlanIdea.SetValue(new PlanIdeaInfo()
            {
                AdKeywords = planEditItem.AdKeywords,
                FirstIndustryId = planEditItem.FirstIndustryId,
                SecondIndustryId = planEditItem.SecondIndustryId,
                ThirdIndustryId = planEditItem.ThirdIndustryId,
                CreativeList = planEditItem.CreativeList,
                ProgrammaticCreativeMediaList = planEditItem.ProgrammaticCreativeMediaList,
                ProgrammaticCreativeTitleList = planEditItem.ProgrammaticCreativeTitleList,
                ProgrammaticCreativeCard = planEditItem.ProgrammaticCreativeCard,
                CreativeAutoGenerate = planEditItem.CreativeAutoGenerate,
                CreativeMaterialMode = planEditItem.CreativeMaterialMode,
                IsHomepageHide = planEditItem.IsHomepageHide,
                DynamicCreative = planEditItem.DynamicCreative,
            });
        }

        #endregion
    }
}
