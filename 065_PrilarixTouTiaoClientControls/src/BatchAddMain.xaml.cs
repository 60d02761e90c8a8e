/*
 * Coordinates a two-step batch-add popup in WPF. Step one is made of five sub-panels (rule, group,
 * policy, target, idea); step two is a publish panel. The rule panel drives the others: its events
 * update this control's settings fields and account dictionary, and then SetSelectedValue pushes
 * those settings into the other four panels, usually after clearing them. GetValue and
 * GetBatchAddValue gather each panel's Result into one ModuleBatchAdd, and SetValue sends one back
 * into the panels. SetNextStep and SetPreStep switch between the two steps, and Publish hands off
 * to the publish panel.
 */
using Prilarix.Control;
using Prilarix.TouTiao.Client.Controls.Interface;
using Prilarix.TouTiao.Client.Controls.Models;
using Prilarix.TouTiao.Client.Controls.SmartAdd;
using Prilarix.TouTiao.Client.Controls.SmartAdd.Modules;
using QuaveNor.Toutiao;
using log4net;
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using EState = Prilarix.TouTiao.Client.Controls.Models.ResultState;

namespace Prilarix.TouTiao.Client.Controls
{
    /// <summary>
    /// BatchAddMain.xaml 的交互逻辑
    /// </summary>
    public partial class BatchAddMain : UserControlPopup, IResultFilter<ModuleBatchAdd>
    {
        #region 子模块
        /// <summary>
        /// The sub-panels are created in code by Init, not declared in XAML. They are placed into
        /// their ContentControls only after the control has loaded.
        /// </summary>
        private BatchAddGroup BatchAdd_Group { get; set; }

        private BatchAddIdeaList BatchAdd_Idea { get; set; }

        private BatchAddPolicyList BatchAdd_Policy { get; set; }

        private BatchAddRule BatchAdd_Rule { get; set; }

        private BatchAddTarget BatchAdd_Target { get; set; }
        #endregion

        #region DicAccounts
        /// <summary>
        /// Maps account id to account name. SetSelectedValue assigns it to each sub-panel's
        /// DicSelectedAccs, and it goes into every ModuleBatchAdd built here. The rule panel's add
        /// and remove events change it, and SetDicAccounts can replace it.
        /// </summary>
        public Dictionary<long, string> DicAccounts;
        #endregion

        #region EBatchAddLanding EBatchAddLanding

        /// <summary>
        /// This field and the settings fields below mirror the rule panel's current selections. The
        /// matching change handlers write them before calling SetSelectedValue.
        /// </summary>
        public EBatchAddLanding mLandingType { get; set; }
        #endregion
        #region EMarketingPurpose EMarketingPurpose

        public EMarketingPurpose mMarketingPurpose { get; set; }
        #endregion
        #region ECampaignType 计划类型

        public ECampaignType mGroupType { get; set; }
        #endregion

        #region EFlowVideoIdeaType? 升级映目视频类型

        public EFlowVideoIdeaType? mUnionVideoType { get; set; }
        #endregion
        #region ELaunchRange ELaunchRange471

        public ELaunchRange mDeliveryRange { get; set; }
        #endregion

        #region EInventoryType 定投模式

        /// <summary>
        /// Stays null until the rule panel raises its inventory-type event, because the constructor
        /// never sets it. GetValue copies it into the result as it is, so the result can hold null.
        /// </summary>
        public List<EInventoryType> mInventoryType { get; set; }
        #endregion

        #region EInventoryCatalog 自定义人群定向

        /// <summary>
        /// Written only by the catalog-changed handler. That handler clears just the idea and
        /// target panels.
        /// </summary>
        public EInventoryCatalog? mInventoryCatalog { get; set; }
        #endregion
        #region IsPublish

        /// <summary>
        /// 是否发布
        /// </summary>
        public bool IsPublish
        { get; set; } = false;

        #endregion
        #region 定义日志
        /// <summary>
        /// One static logger, named after the declaring type, is shared by all instances. Every
        /// catch block here logs through it and does not rethrow.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        #endregion

        #region public BatchAddMain()
        /// <summary>
        /// The order matters: fields and Result are set up first, InitializeComponent builds the
        /// named XAML elements, and only then does Init wire events to them.
        /// </summary>
        public BatchAddMain()
        {
            DicAccounts = new Dictionary<long, string>();
            mMarketingPurpose = EMarketingPurpose.APP_PROMOTION;
            // Result must exist before GetValue runs, because GetValue builds every return value
            // through Result.Success or Result.Fail.
            Result = new Result<ModuleBatchAdd>();
            // BatchAddManager.Clear runs on every construction, before the XAML is built.
            BatchAddManager.Clear();

            InitializeComponent();

            // Init subscribes to BatchAdd_StepPublish, a XAML-named element, so it must run after
            // InitializeComponent.
            this.Init();
        }
        #endregion
        #region private void Init()
        /// <summary>
        /// Creates the five step-one panels and connects their events. Each instance subscribes
        /// only once, because Init is called only from the constructor.
        /// </summary>
        private void Init()
        {
            //账户
            this.BatchAdd_Group = new BatchAddGroup();
            //创意
            this.BatchAdd_Idea = new BatchAddIdeaList();
            //监控方案
            this.BatchAdd_Policy = new BatchAddPolicyList();
            //规则
            this.BatchAdd_Rule = new BatchAddRule();
            this.BatchAdd_Target = new BatchAddTarget();

            // Events raised by the publish step are forwarded outward through RefreshLeftTree.
            this.BatchAdd_StepPublish.RefreshLeftTree
                += BatchAdd_StepPublish_RefreshLeftTreeEvent;
            // Adding or removing an account in the rule panel changes DicAccounts and resets the
            // group panel.
            this.BatchAdd_Rule.AccountItemAddEvent += BatchAdd_Rule_AccountItemAddEvent;
            this.BatchAdd_Rule.AccountItemRemoveEvent += BatchAdd_Rule_AccountItemRemoveEvent;

            // Each rule-panel setting has its own handler. These handlers differ in how much of
            // the other panels they clear before pushing the new settings.
            this.BatchAdd_Rule.ELaunchRangeChangedEvent += BatchAdd_Rule_ELaunchRangeChangedEvent;
            this.BatchAdd_Rule.EBatchAddLandingTypeChangedEvent += BatchAdd_Rule_EBatchAddLandingTypeChangedEvent;
            this.BatchAdd_Rule.EMarketingPurposeChangedEvent += BatchAdd_Rule_EMarketingPurposeChangedEvent;
            this.BatchAdd_Rule.EGroupTypeChangedEvent += BatchAdd_Rule_EGroupTypeChangedEvent;
            this.BatchAdd_Rule.EFlowVideoIdeaTypeChangedEvent += BatchAdd_Rule_EFlowVideoIdeaTypeChangedEvent;
            this.BatchAdd_Rule.EInventoryTypeChangedEvent += BatchAdd_Rule_EInventoryTypeChangedEvent;
            this.BatchAdd_Rule.EInventoryCatalogChangedEvent += BatchAdd_Rule_EInventoryCatalogChangedEvent;

            // The sub-panels are attached in the Loaded handler and not here, so the visual tree
            // already exists when they are inserted.
            this.Loaded += BatchAddMain_Loaded;
        }
        #endregion
        #region private void BatchAddMain_Loaded(object sender, RoutedEventArgs e)
        /// <summary>
        /// WPF can raise Loaded more than once, for example when the control is put back into the
        /// tree. The null checks make sure each ContentControl is filled only the first time. Each
        /// assignment is queued at ApplicationIdle priority so the popup can render before the
        /// heavier panels are inserted. They are queued in the order rule, group, policy, target,
        /// idea.
        /// </summary>
        private void BatchAddMain_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                if (this.ContentControl_Rule.Content == null)
                {
                    this.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        this.ContentControl_Rule.Content = this.BatchAdd_Rule;
                    }), System.Windows.Threading.DispatcherPriority.ApplicationIdle);
                }
                if (this.ContentControl_Group.Content == null)
                {
                    this.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        this.ContentControl_Group.Content = this.BatchAdd_Group;
                    }), System.Windows.Threading.DispatcherPriority.ApplicationIdle);
                }
                if (this.ContentControl_Policy.Content == null)
                {
                    this.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        this.ContentControl_Policy.Content = this.BatchAdd_Policy;
                    }), System.Windows.Threading.DispatcherPriority.ApplicationIdle);
                }
                if (this.ContentControl_Target.Content == null)
                {
                    this.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        this.ContentControl_Target.Content = this.BatchAdd_Target;
                    }), System.Windows.Threading.DispatcherPriority.ApplicationIdle);
                }
                if (this.ContentControl_Idea.Content == null)
                {
                    this.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        this.ContentControl_Idea.Content = this.BatchAdd_Idea;
                    }), System.Windows.Threading.DispatcherPriority.ApplicationIdle);
                }
                //初始化左侧指北针
                this.MyJwNavigationBar_PageAdd.SelectedIndex = 0;
            }
            catch (Exception er)
            {
                log.Error(er.Message + er.StackTrace, er);
            }
        }
        #endregion
        #region internal void SetDicAccounts(Dictionary<long, string> dicAccounts)
        /// <summary>
        /// When dicAccounts is null the current dictionary is kept. The rule panel is still told
        /// about the accounts either way. Example: passing null right after construction sends the
        /// empty dictionary made in the constructor.
        /// </summary>
        internal void SetDicAccounts(Dictionary<long, string> dicAccounts)
        {
            if (dicAccounts != null)
            {
                DicAccounts = dicAccounts;
            }
            BatchAdd_Rule.SetAccounts(DicAccounts);
        }
        #endregion
        #region internal void Clear(bool bln)
        /// <summary>
        /// Calls that pass no argument bind to the parameterless Clear below, not to this method.
        /// C# prefers the overload that needs no default value filled in. So this method runs only
        /// when called with an explicit bool. When bln is true it also calls UnInit on the rule
        /// panel. It uses each panel's ClearValue or ClearData, which are different methods from
        /// the Clear used by Clear().
        /// </summary>
        internal void Clear(bool bln = false)
        {
            if (bln && BatchAdd_Rule != null)
            {
                BatchAdd_Rule.UnInit();
            }
            if (BatchAdd_Group != null)
            {
                BatchAdd_Group.ClearValue();
            }
            if (BatchAdd_Idea != null)
            {
                BatchAdd_Idea.Clear();
            }
            if (BatchAdd_Policy != null)
            {
                BatchAdd_Policy.ClearValue();
            }
            if (BatchAdd_Target != null)
            {
                BatchAdd_Target.ClearData();
            }
        }
        #endregion
        #region internal ModuleBatchAdd GetBatchAddValue()
        /// <summary>
        /// A lenient way to collect the data. Unlike GetValue, a panel whose result is not Success
        /// does not stop the collection; that part falls back to a default or an empty list. The
        /// method returns null only when an exception is caught, so callers must check for null.
        /// The result carries mInventoryCatalog but not RuleData or mDeliveryRange.
        /// </summary>
        internal ModuleBatchAdd GetBatchAddValue()
        {
            try
            {
                Result<ModuleBatchAddRule> ruleResult = this.BatchAdd_Rule.GetValue();
                Result<List<BatchAddGroupGridItem>> groupResult = this.BatchAdd_Group.GetValue();
                Result<List<BatchAddPolicyGridItem>> policyResult = this.BatchAdd_Policy.GetValue();
                Result<List<BatchAddTargetGridItem>> targetResult = this.BatchAdd_Target.GetValue();
                Result<BatchAddIdeaItem> ideaResult = this.BatchAdd_Idea.GetValue();


                // These defaults are used only when the rule panel's result is not Success. In
                // that case every rule-derived setting below keeps these values.
                EBatchAddLanding BatchAddLanding = EBatchAddLanding.IOS;
                EMarketingPurpose BatchAddMarketingPurpose = EMarketingPurpose.APP_PROMOTION;
                EFlowVideoIdeaType? BatchAddUnionVideoType = null;
                List<EInventoryType> BatchAddInventoryType = new List<EInventoryType>();
                EInventoryCatalog? BatchAddInventoryCatalog = EInventoryCatalog.YILIAO;
                ECampaignType GroupType = ECampaignType.UAC_BASIC;

                if (ruleResult.State == EState.Success)
                {
                    BatchAddLanding = ruleResult.Data.BatchAddLanding;
                    BatchAddMarketingPurpose = ruleResult.Data.BatchAddMarketingPurpose;
                    BatchAddUnionVideoType = ruleResult.Data.BatchAddUnionVideoType;
                    BatchAddInventoryType = ruleResult.Data.BatchAddInventoryType;
                    BatchAddInventoryCatalog = ruleResult.Data.BatchAddInventoryCatalog;
                    GroupType = ruleResult.Data.GroupType;
                }

                //账户
                Dictionary<string, bool> DicGroups = new Dictionary<string, bool>();
                var GroupList = new List<BatchAddGroupGridItem>();

                if (groupResult.State == EState.Success)
                {
                    // Keeps only the first item for each Guid. Each list has its own dictionary,
                    // so the same Guid may appear in different lists. Example: groups with Guids
                    // A, B, A become copies of A and B, in that order.
                    foreach (var item in groupResult.Data)
                    {
                        BatchAddGroupGridItem item_new = item.GetCopy();
                        if (!DicGroups.ContainsKey(item_new.Guid))
                        {
                            DicGroups[item_new.Guid] = true;
                            GroupList.Add(item_new);
                        }
                    }
                }
                //监控方案
                Dictionary<string, bool> DicPolicys = new Dictionary<string, bool>();

                var PolicyList = new List<BatchAddPolicyGridItem>();
                if (policyResult.State == EState.Success)
                {
                    foreach (var item in policyResult.Data)
                    {
                        // Policies and targets are copied with Copy, while groups use GetCopy. The
                        // method name differs by item type.
                        BatchAddPolicyGridItem item_new = item.Copy();
                        if (!DicPolicys.ContainsKey(item_new.Guid))
                        {
                            DicPolicys[item_new.Guid] = true;
                            PolicyList.Add(item_new);
                        }
                    }
                }

                //投放区域 
                Dictionary<string, bool> DicTargets = new Dictionary<string, bool>();
                var TargetList = new List<BatchAddTargetGridItem>();

                if (targetResult.State == EState.Success)
                {
                    foreach (var item in targetResult.Data)
                    {
                        BatchAddTargetGridItem item_new = item.Copy();
                        if (!DicTargets.ContainsKey(item_new.Guid))
                        {
                            DicTargets[item_new.Guid] = true;
                            TargetList.Add(item_new);
                        }
                    }
                }
                //广告创意
                BatchAddIdeaItem IdeaData = new BatchAddIdeaItem(); ;

                if (ideaResult.State == EState.Success)
                {
                    IdeaData = ideaResult.Data;
                }

                // The settings in this result come from the rule panel's data, not from this
                // control's fields as in GetValue.
                return new ModuleBatchAdd()
                {
                    DicAccounts = this.DicAccounts,
                    GroupList = GroupList,
                    IdeaData = IdeaData,
                    PolicyList = PolicyList,
                    TargetList = TargetList,
                    mMarketingPurpose = BatchAddMarketingPurpose,
                    mLandingType = BatchAddLanding,
                    mUnionVideoType = BatchAddUnionVideoType,
                    mInventoryType = BatchAddInventoryType,
                    mInventoryCatalog = BatchAddInventoryCatalog,
                    mGroupType=GroupType
                };

            }
            catch (Exception er)
            {
                log.Error(er.Message + er.StackTrace, er);
            }
            // Reached only after an exception was logged.
            return null;
        }
        #endregion
        #region Result<ModuleBatchAdd> Result
        /// <summary>
        /// Used as a factory for success and failure results. Only this class can replace it.
        /// </summary>
        public Result<ModuleBatchAdd> Result { get; private set; }
        #endregion

        #region public Result<ModuleBatchAdd> GetValue()
        /// <summary>
        /// A strict way to collect the data. The panels are asked in the order rule, group, policy,
        /// target, idea, and the method returns at the first one that is not Success, passing on
        /// that panel's Fails. Later panels are not queried at all in that case. The settings come
        /// from this control's fields, kept current by the rule-panel handlers; only RuleData comes
        /// from the rule panel itself.
        /// </summary>
        public Result<ModuleBatchAdd> GetValue()
        {
            try
            {
                ModuleBatchAdd Value = new ModuleBatchAdd();
                Value.DicAccounts = DicAccounts;
                //当前投放场景
                Value.mLandingType = this.mLandingType;
                //投放场景
                Value.mMarketingPurpose = mMarketingPurpose;
                Value.mUnionVideoType = mUnionVideoType;
                Value.mDeliveryRange = mDeliveryRange;
                Value.mInventoryType = mInventoryType;
                Value.mGroupType = mGroupType;
                //获取规则
                Result<ModuleBatchAddRule> RuleValue = this.BatchAdd_Rule.GetValue();

                if (RuleValue.State != EState.Success)
                {
                    return Result.Fail(RuleValue.Fails);
                }
                Value.RuleData = RuleValue.Data;

                //账户
                Result<List<BatchAddGroupGridItem>> GroupValue = this.BatchAdd_Group.GetValue();
                if (GroupValue.State != EState.Success)
                {
                    return Result.Fail(GroupValue.Fails);
                }
                // The group list is used as the panel returned it, with no Guid filtering and no
                // copying.
                Value.GroupList = GroupValue.Data;

                //监控方案
                Result<List<BatchAddPolicyGridItem>> PolicyValue = this.BatchAdd_Policy.GetValue();
                if (PolicyValue.State != EState.Success)
                {
                    return Result.Fail(PolicyValue.Fails);
                }
                Dictionary<string, bool> DicPolicys = new Dictionary<string, bool>();
                var PolicyList = new List<BatchAddPolicyGridItem>();
                foreach (var item in PolicyValue.Data)
                {
                    BatchAddPolicyGridItem item_new = item.Copy();
                    if (!DicPolicys.ContainsKey(item.Guid))
                    {
                        DicPolicys[item_new.Guid] = true;
                        PolicyList.Add(item);
                    }
                }

                Value.PolicyList = PolicyList;

                //投放区域
                Result<List<BatchAddTargetGridItem>> TargetValue = this.BatchAdd_Target.GetValue();
                if (TargetValue.State != EState.Success)
                {
                    return Result.Fail(TargetValue.Fails);
                }
                //投放区域
                var TargetList = new List<BatchAddTargetGridItem>();
                foreach (var item in TargetValue.Data)
                {
                    BatchAddTargetGridItem item_new = item.Copy();
                    if (!DicPolicys.ContainsKey(item.Guid))
                    {
                        DicPolicys[item_new.Guid] = true;
                        TargetList.Add(item);
                    }
                }
                Value.TargetList = TargetList;



                //创意
                Result<BatchAddIdeaItem> IdeaValue = this.BatchAdd_Idea.GetValue();
                if (IdeaValue.State != EState.Success)
                {
                    return Result.Fail(IdeaValue.Fails);
                }
                // The idea data is the panel's Data itself; no default is put in its place.
                Value.IdeaData = IdeaValue.Data;


                return Result.Success(Value);
            }
            catch (Exception er)
            {
                log.Error(er.Message + er.StackTrace, er);
            }
            // Reached only when an exception was caught and logged above.
            return Result.Fail("");
        }
        #endregion


        #region public override IResult ResultFilter()
        /// <summary>
        /// Filtering delegates to the strict GetValue. So the filter fails whenever any of the five
        /// panels reports a failure.
        /// </summary>
        public override IResult ResultFilter()
        {

            return GetValue();

        }
        #endregion

        #region public void SetValue(ModuleBatchAdd aData)
        /// <summary>
        /// 更新规则
        /// </summary>
        /// <param name="aData"></param>
        public void SetValue(ModuleBatchAdd aData)
        {
            // Builds the rule model from the flat fields of ModuleBatchAdd. mDeliveryRange and
            // RuleData are not passed on. A null aData throws at the first member access.
            ModuleBatchAddRule ruleValue = new ModuleBatchAddRule();
            ruleValue.DicAccounts = aData.DicAccounts;
            ruleValue.BatchAddInventoryCatalog = aData.mInventoryCatalog;
            ruleValue.BatchAddInventoryType = aData.mInventoryType;
            ruleValue.BatchAddLanding = aData.mLandingType;
            ruleValue.BatchAddMarketingPurpose = aData.mMarketingPurpose;
            ruleValue.BatchAddUnionVideoType = aData.mUnionVideoType;
            ruleValue.GroupType = aData.mGroupType;
            // The rule panel is filled first, then policy, group, target and idea. Each of those
            // gets its list or item from aData directly.
            this.BatchAdd_Rule.SetValue(ruleValue);
            this.BatchAdd_Policy.SetValue(aData.PolicyList);
            this.BatchAdd_Group.SetValue(aData.GroupList);
            this.BatchAdd_Target.SetValue(aData.TargetList);
            this.BatchAdd_Idea.SetValue(aData.IdeaData);
        }
        #endregion

        #region private void BatchAdd_Rule_AccountItemAddEvent(long arg1, string arg2)
        /// <summary>
        /// The indexer adds a new id or overwrites the name of an existing id. In both cases the
        /// group panel is cleared and the settings are pushed again.
        /// </summary>
        private void BatchAdd_Rule_AccountItemAddEvent(long arg1, string arg2)
        {
            DicAccounts[arg1] = arg2;
            this.BatchAdd_Group.Clear();
            SetSelectedValue();
        }

        #endregion

        #region private void BatchAdd_Rule_AccountItemRemoveEvent(long arg1, string arg2)
        /// <summary>
        /// Removing an id that is not in the dictionary does nothing: nothing is cleared and no
        /// settings are pushed.
        /// </summary>
        private void BatchAdd_Rule_AccountItemRemoveEvent(long arg1, string arg2)
        {
            if (DicAccounts.ContainsKey(arg1))
            {
                DicAccounts.Remove(arg1);
                this.BatchAdd_Group.Clear();
                SetSelectedValue();
            }
        }

        #endregion

        #region private void BatchAdd_Rule_ELaunchRangeChangedEvent(ELaunchRange obj)
        /// <summary>
        /// Changing the launch range resets all four dependent panels before the new settings are
        /// pushed.
        /// </summary>
        private void BatchAdd_Rule_ELaunchRangeChangedEvent(ELaunchRange obj)
        {
            mDeliveryRange = obj;
            this.Clear();
            this.SetSelectedValue();
        }
        #endregion

        #region private void BatchAdd_Rule_EBatchAddLandingTypeChangedEvent(EBatchAddLanding obj)
        /// <summary>
        /// Changing the landing type likewise clears all four dependent panels and then pushes the
        /// new settings.
        /// </summary>
        private void BatchAdd_Rule_EBatchAddLandingTypeChangedEvent(EBatchAddLanding obj)
        {
            this.mLandingType = obj;
            this.Clear();
            this.SetSelectedValue();
        }
        #endregion
        #region private void BatchAdd_Rule_EMarketingPurposeChangedEvent(EMarketingPurpose obj)
        /// <summary>
        /// Changing the marketing purpose clears all four dependent panels, the same as a landing
        /// or range change.
        /// </summary>
        private void BatchAdd_Rule_EMarketingPurposeChangedEvent(EMarketingPurpose obj)
        {
            mMarketingPurpose = obj;
            this.Clear();
            this.SetSelectedValue();
        }
        #endregion
        #region private void BatchAdd_Rule_EGroupTypeChangedEvent(ECampaignType obj)
        /// <summary>
        /// Changing the campaign type also resets all four dependent panels.
        /// </summary>
        private void BatchAdd_Rule_EGroupTypeChangedEvent(ECampaignType obj)
        {
            this.mGroupType = obj;
            this.Clear();
            this.SetSelectedValue();
        }
        #endregion
        #region private void BatchAdd_Rule_EFlowVideoIdeaTypeChangedEvent(EFlowVideoIdeaType? obj)
        /// <summary>
        /// Changing the video idea type only pushes the new settings. No panel is cleared.
        /// </summary>
        private void BatchAdd_Rule_EFlowVideoIdeaTypeChangedEvent(EFlowVideoIdeaType? obj)
        {
            mUnionVideoType = obj;
            this.SetSelectedValue();
        }
        #endregion

        #region private void BatchAdd_Rule_EInventoryTypeChangedEvent(List<EInventoryType> obj)
        /// <summary>
        /// Changing the inventory types only pushes the new settings. The list is stored as
        /// received.
        /// </summary>
        private void BatchAdd_Rule_EInventoryTypeChangedEvent(List<EInventoryType> obj)
        {
            mInventoryType = obj;
            this.SetSelectedValue();
        }
        #endregion
        #region private void BatchAdd_Rule_EInventoryCatalogChangedEvent(EInventoryCatalog? obj)
        /// <summary>
        /// Changing the catalog clears only the idea and target panels, through PartClear. Group
        /// and policy panels keep their data.
        /// </summary>
        private void BatchAdd_Rule_EInventoryCatalogChangedEvent(EInventoryCatalog? obj)
        {
            mInventoryCatalog = obj;

            this.PartClear();
            this.SetSelectedValue();
        }
        #endregion

        #region public void SetSelectedValue()
        /// <summary>
        /// Each panel receives only the settings it exposes. The idea panel gets all of them,
        /// including range, video type and inventory types. The target panel gets range but not
        /// video or inventory. The group and policy panels get neither range nor video. No panel
        /// receives mInventoryCatalog. The handlers call this after updating the fields, so the
        /// panels see the new values.
        /// </summary>
        public void SetSelectedValue()
        {
            this.BatchAdd_Group.DicSelectedAccs = DicAccounts;
            this.BatchAdd_Group.mLandingType = mLandingType;
            this.BatchAdd_Group.mMarketingPurpose = mMarketingPurpose;
            this.BatchAdd_Group.mGroupType = this.mGroupType;

            this.BatchAdd_Idea.DicSelectedAccs = DicAccounts;
            this.BatchAdd_Idea.mLandingType = mLandingType;
            this.BatchAdd_Idea.mMarketingPurpose = mMarketingPurpose;
            this.BatchAdd_Idea.mDeliveryRange = mDeliveryRange;
            this.BatchAdd_Idea.mUnionVideoType = mUnionVideoType;
            this.BatchAdd_Idea.mInventoryType = mInventoryType;
            this.BatchAdd_Idea.mGroupType = mGroupType;

            this.BatchAdd_Target.DicSelectedAccs = DicAccounts;
            this.BatchAdd_Target.mLandingType = mLandingType;
            this.BatchAdd_Target.mMarketingPurpose = mMarketingPurpose;
            this.BatchAdd_Target.mDeliveryRange = mDeliveryRange;
            this.BatchAdd_Target.mGroupType = mGroupType;

            this.BatchAdd_Policy.DicSelectedAccs = DicAccounts;
            this.BatchAdd_Policy.mMarketingPurpose = mMarketingPurpose;
            this.BatchAdd_Policy.mLandingType = mLandingType;
            this.BatchAdd_Policy.mGroupType = mGroupType;
        }
        #endregion

        #region public void Clear()
        /// <summary>
        /// All argument-free Clear calls in this class, such as those in the range, landing,
        /// purpose and group-type handlers, land here. This method calls each panel's Clear, not
        /// the ClearValue or ClearData used by Clear(bool).
        /// </summary>
        public void Clear()
        {

            this.BatchAdd_Group.Clear();
            this.BatchAdd_Idea.Clear();
            this.BatchAdd_Policy.Clear();
            this.BatchAdd_Target.Clear();
        }
        #endregion
        #region public void PartClear()
        /// <summary>
        /// Resets only the idea and target panels. The catalog-changed handler uses it.
        /// </summary>
        public void PartClear()
        {

            this.BatchAdd_Idea.Clear();
            this.BatchAdd_Target.Clear();
        }
        #endregion

        #region public void SetNextStep(ModuleBatchAdd datas)
        /// <summary>
        /// Moves to step two: step one and its navigation bar are hidden, the publish bar and panel
        /// are shown, and datas is handed to the publish panel.
        /// </summary>
        public void SetNextStep(ModuleBatchAdd datas)
        {
            //1:1 第一步隐藏
            this.BatchAdd_StepRule.Visibility = Visibility.Collapsed;
            this.MyJwNavigationBar_PageAdd.Visibility = Visibility.Collapsed;
            this.JwNavigationBar_PagePublish.Visibility = Visibility.Visible;
            this.BatchAdd_StepPublish.Visibility = Visibility.Visible;
            //2:设置页面左侧导航栏激活项
            this.JwNavigationBarItem_Publish.IsSelected = true;
            //4:设置第二步列表数
            this.BatchAdd_StepPublish.SetValue(datas);
        }

        #endregion

        #region public bool SetPreStep()
        /// <summary>
        /// 返回上一步
        /// </summary>
        public bool SetPreStep()
        {
            // If the publish panel refuses to clear its data, the method returns false and step
            // two stays visible.
            if (!this.BatchAdd_StepPublish.ClearData())
            {
                return false;
            }
            //1:1 第一步显示
            this.BatchAdd_StepRule.Visibility = Visibility.Visible;
            this.JwNavigationBar_PagePublish.Visibility = Visibility.Collapsed;
            this.MyJwNavigationBar_PageAdd.Visibility = Visibility.Visible;
            this.BatchAdd_StepPublish.Visibility = Visibility.Collapsed;
            return true;
        }
        #endregion
        #region public bool Publish()
        public bool Publish()
        {
            // IsPublish becomes true before the attempt and stays true even when Publish_Account
            // returns false.
            this.IsPublish = true;
            return this.BatchAdd_StepPublish.Publish_Account();
        }
        #endregion

        #region IL
        /// <summary>
        /// 定义外部触发事件用于刷新左侧树形菜单
        /// </summary>
        public Action<int, long> RefreshLeftTree;
        /// <summary>
        /// 外部触发事件用于刷新左侧树形菜单
        /// </summary>
        /// <param name="Type"></param>
        /// <param name="id"></param>
        private void BatchAdd_StepPublish_RefreshLeftTreeEvent(int Type, long id)
        {
            // When nobody has subscribed to RefreshLeftTree, the event from the publish step is
            // simply dropped.
            this.RefreshLeftTree?.Invoke(Type, id);
        }
        #endregion
    }
}
