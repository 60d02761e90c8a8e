/*
 * Hosts a two-stage smart-add editor: a rule control and a material-match control shown together,
 * then a publish step that replaces them. Selected accounts flow in through SetAccounts or the
 * rule control's account event, are stored in DicAccounts, and are pushed by SetSelectedValue into
 * the material-match child lists along with the shared _ModuleSmartAddRule. GetValue validates
 * both stage-one controls in order and stamps group and plan names onto the shared
 * SmartAddPreviewItemData.SmartAddPublishInfos. Change notifications from the children are
 * re-raised through ChangedEvent, and Publish asks the host to refresh its left tree for each
 * account in the publish step.
 */
using Prilarix.Common;
using Prilarix.Common.Extensions;
using static Prilarix.Data.V3.Ellanix.DataManager;
using static QuaveNor.Ellanix.V4.Account;
using Prilarix.TouTiao.Client.Controls.Interface;
using Prilarix.TouTiao.Client.Controls.Models;
using Prilarix.TouTiao.Client.Controls.SmartAdd.Modules;
using System;
using System.Collections.Generic;
using System.Windows;

namespace Prilarix.TouTiao.Client.Controls
{
    /// <summary>
    /// SmartAddMain.xaml 的交互逻辑
    /// </summary>
    public partial class SmartAddMain : UserControlPopup, IResultFilter<SmartAddPublishInfo>
    {
        SmartAddRule _SmartAddRule;
        SmartAddMaterialMatch _SmartAddMaterialMatch;

        SmartAddRule mSmartAddRule
        {
            get
            {
                return _SmartAddRule;
            }
            set
            {
                _SmartAddRule = value;
            }
        }
        SmartAddMaterialMatch mSmartAddMaterialMatch
        {
            get
            {
                return _SmartAddMaterialMatch;
            }
            set
            {
                _SmartAddMaterialMatch = value;
            }
        }
        /// <summary>
        /// Maps account id to account name. SetAccounts and the account event replace this
        /// reference rather than copying into it, so the same dictionary instance is also held by
        /// the child lists that SetSelectedValue hands it to.
        /// </summary>
        public Dictionary<long, string> DicAccounts = new Dictionary<long, string>();
        /// <summary>
        /// 是否已发布
        /// </summary>
        public bool IsPublish { get; set; }

        /// <summary>
        /// Called by Publish with the WaitingForPublish tree item type and an account id, once per
        /// account in the publish step.
        /// </summary>
        public Action<int, long> RefreshLeftTree;

        /// <summary>
        /// Re-raised from the material-match control and from the publish step's EditChangedEvent,
        /// so a host subscribes once here instead of to each child.
        /// </summary>
        public event Action<ModuleSmartAddRule> ChangedEvent;
        public ModuleSmartAddRule _ModuleSmartAddRule { get; set; }

        public SmartAddMain()
        {
            DicAccounts = new Dictionary<long, string>();
            // Result must exist before any GetValue call, because every return path goes through
            // Result.Success or Result.Fail.
            Result = new Result<SmartAddPublishInfo>();

            // SmartAddManager.Clear runs before the child controls are created in Init.
            SmartAddManager.Clear();
            InitializeComponent();
            Init();
        }

        void Init()
        {
            mSmartAddRule = new SmartAddRule();
            mSmartAddMaterialMatch = new SmartAddMaterialMatch();
            mSmartAddRule.AccountItemAddEvent += MSmartAddRule_AccountItemAddEvent;
            // Loaded can fire more than once, for example when the popup is re-shown, so the
            // handler guards against adding content twice.
            this.Loaded += Window343991_Loaded;
        }

        /// <summary>
        /// 加载之后触发方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Window343991_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                //防止重复创建
                if (ContentControl_Rule.Content == null)
                {
                    //禁止重复创建
                    Dispatcher.BeginInvoke(new Action(() =>
                    {
                        ContentControl_Rule.Content = mSmartAddRule;
                    }), System.Windows.Threading.DispatcherPriority.ApplicationIdle);
                }

                Dispatcher.BeginInvoke(new Action(() =>
                {
                    // The handler and the child are added only the first time this runs.
                    if (ContentControl_MaterialMatch.Children.Contains(mSmartAddMaterialMatch))
                        return;
                    mSmartAddMaterialMatch.ChangedEvent += OnChangedEvent;
                    ContentControl_MaterialMatch.Children.Add(mSmartAddMaterialMatch);
                }), System.Windows.Threading.DispatcherPriority.ApplicationIdle);
                // This runs synchronously, before either deferred attach above, so the child lists
                // receive the accounts and rule even before they are in the visual tree.
                SetSelectedValue();
            }
            catch (Exception ex)
            {
                logger.Error(this.Name + nameof(Window343991_Loaded), ex);
            }
        }

        /// <summary>
        /// 改变
        /// </summary>
        /// <param name="aRule"></param>
        private void OnChangedEvent(ModuleSmartAddRule aRule)
        {
            ChangedEvent?.Invoke(aRule);
        }

        /// <summary>
        /// 收到选择的推广账户后,显示自动添加的内容
        /// </summary>
        /// <param name="dic"></param>
        internal void SetAccounts(Dictionary<long, string> dic)
        {
            // A null argument keeps the previously stored accounts; only the rule model is
            // refreshed from the preview data.
            if (dic != null)
            {
                DicAccounts = dic;
            }
            mSmartAddRule._ModuleSmartAddRule = SmartAddPreviewItemData.ModuleSmartAddRule;
            mSmartAddRule.SetAccounts(DicAccounts);
            mSmartAddMaterialMatch.SetAccounts(DicAccounts);
        }

        internal void SetSingle(bool aVal = false)
        {
        }

        public Result<SmartAddPublishInfo> Result { get; private set; }

        /// <summary>
        ///  获取值
        /// </summary>
        /// <returns></returns>
        public Result<SmartAddPublishInfo> GetValue()
        {
            try
            {
                SmartAddPublishInfo addPublishInfo = new SmartAddPublishInfo();
                addPublishInfo.mModuleSmartAddRule = new ModuleSmartAddRule();

                // The rule control is checked before material matching; the first failure returns
                // its Fails and the later control is not asked.
                var ruleResult = mSmartAddRule.GetValue();
                if (ruleResult.State != ResultState.Success)
                {
                    return Result.Fail(ruleResult.Fails);
                }

                var materialMatchResult = mSmartAddMaterialMatch.GetValue();
                if (materialMatchResult.State != ResultState.Success)
                {
                    return Result.Fail(materialMatchResult.Fails);
                }

                // 此处直接在SmartAddPreviewItemData.SmartAddPublishInfos集合里设置GroupName和PlanName
                // 保证后面处理时，询标签时计划不重复询价
                var marketingPurpose = SmartAddPreviewItemData.ModuleSmartAddRule.SmartAddMarketingPurpose.GetAttachBinderData();
                // Both timestamps are taken once, so every plan in this call shares them. At 03-05
                // 14:07:09 with marketing purpose P, an account's first plan gets "P-03.05-03-05
                // 14:07:09-1" and its second ends in "-2".
                var time1 = DateTime.Now.ToString("MM.dd");
                var time2 = DateTime.Now.ToString("MM-dd HH:mm:ss");
                foreach (var dic in DicAccounts)
                {
                    // Names are written straight onto the shared preview entries, so each plan of
                    // an account gets a distinct group name before later tag price queries.
                    var infos = SmartAddPreviewItemData.SmartAddPublishInfos.FindAll(a =>
                        a.AccId == dic.Key);
                    // The counter restarts at 1 for each account, so group names are unique only
                    // within one account.
                    int index = 1;
                    foreach (var info in infos)
                    {
                        // addPublishInfo is overwritten on each pass, so the returned object
                        // carries the names of the last account and plan processed.
                        addPublishInfo.GroupName =
                            marketingPurpose + "-" + time1 + "-" + time2 + "-" + index;
                        addPublishInfo.PlanName = info.mSmartAddPlanData.TemplateName;

                        info.GroupName = addPublishInfo.GroupName;
                        info.PlanName = addPublishInfo.PlanName;
                        index++;
                    }
                }

                return Result.Success(addPublishInfo);
            }
            catch (Exception ex)
            {
                logger.Error(this.Name + nameof(GetValue), ex);
            }

            // Reached only after an exception, which is logged; the caller gets a failure with an
            // empty message.
            return Result.Fail("");
        }

        /// <summary>
        /// The popup's filter hook delegates to GetValue, so closing it with a result runs the same
        /// validation and naming.
        /// </summary>
        public override IResult ResultFilter()
        {
            return this.GetValue();
        }

        public void SetValue(SmartAddPublishInfo aData)
        {
        }

        /// <summary>
        /// 推广账户选择变化后,更新选中的账户
        /// </summary>
        /// <param name="dic"></param>
        private void MSmartAddRule_AccountItemAddEvent(Dictionary<long, string> dic)
        {
            this.DicAccounts = dic;
            // _ModuleSmartAddRule must be assigned before the rule control raises this event,
            // since it is dereferenced here.
            _ModuleSmartAddRule.DicAccounts = dic;
            SetSelectedValue();
        }

        /// <summary>
        /// 显示选择的推广账户后,显示自动添加的内容
        /// </summary>
        public void SetSelectedValue()
        {
            // The plan list gets only the rule model. The audience and strategy lists also reload
            // through SetDicAccount with false, while the idea tag and idea lists only receive the
            // dictionary reference.
            mSmartAddMaterialMatch.SmartAdd_PlanList._ModuleSmartAddRule = this._ModuleSmartAddRule;
            mSmartAddMaterialMatch.SmartAdd_AudienceList._ModuleSmartAddRule = this._ModuleSmartAddRule;
            mSmartAddMaterialMatch.SmartAdd_AudienceList.DicSelectedAccs = this.DicAccounts;
            mSmartAddMaterialMatch.SmartAdd_AudienceList.SetDicAccount(DicAccounts, false);

            mSmartAddMaterialMatch.SmartAdd_StrategyList._ModuleSmartAddRule = this._ModuleSmartAddRule;
            mSmartAddMaterialMatch.SmartAdd_StrategyList.DicSelectedAccs = this.DicAccounts;
            mSmartAddMaterialMatch.SmartAdd_StrategyList.SetDicAccount(DicAccounts, false);

            mSmartAddMaterialMatch.SmartAdd_IdeaTagList._ModuleSmartAddRule = this._ModuleSmartAddRule;
            mSmartAddMaterialMatch.SmartAdd_IdeaTagList.DicSelectedAccs = this.DicAccounts;

            mSmartAddMaterialMatch.SmartAdd_IdeaList._ModuleSmartAddRule = this._ModuleSmartAddRule;
            mSmartAddMaterialMatch.SmartAdd_IdeaList.DicSelectedAccs = this.DicAccounts;
        }

        /// <summary>
        /// 清除
        /// </summary>
        public void Clear()
        {
            //将已连接的账户列表置为 未选择 状态
            mSmartAddRule.JwComboBox_AccList.SetSelectedNone();

            //清除自动添加配置界面数据
            mSmartAddMaterialMatch.SmartAdd_PlanList.Clear();
            // Only the child lists and the combo selection are reset; DicAccounts keeps its last
            // value until the next account event or SetAccounts call.
            mSmartAddMaterialMatch.SmartAdd_StrategyList.Clear();
            mSmartAddMaterialMatch.SmartAdd_AudienceList.Clear();
            mSmartAddMaterialMatch.SmartAdd_IdeaList.Clear();
            mSmartAddMaterialMatch.SmartAdd_IdeaTagList.Clear();

        }

        /// <summary>
        /// 前往下一步
        /// </summary>
        public void SetNextStep(SmartAddPublishInfo datas)
        {
            ContentControl_Rule.Visibility = Visibility.Collapsed;
            ContentControl_MaterialMatch.Visibility = Visibility.Collapsed;
            SmartAdd_StepPublish.Visibility = Visibility.Visible;

            // The publish step's edits are routed into the same ChangedEvent forwarding as the
            // material-match control.
            SmartAdd_StepPublish.EditChangedEvent += OnChangedEvent;
            SmartAdd_StepPublish.SetValue(datas);
        }

        /// <summary>
        /// 返回上一步
        /// </summary>
        public bool SetPreStep()
        {
            // If the publish step refuses to clear, the method returns false and leaves the
            // publish step visible.
            if (!SmartAdd_StepPublish.ClearData())
                return false;

            ContentControl_Rule.Visibility = Visibility.Visible;
            ContentControl_MaterialMatch.Visibility = Visibility.Visible;
            SmartAdd_StepPublish.Visibility = Visibility.Collapsed;
            return true;
        }

        /// <summary>
        /// 发布方案
        /// </summary>
        public bool Publish()
        {
            // IsPublish is set before the result is known, so it stays true even when publishing
            // fails.
            IsPublish = true;
            //发布方案
            var result = SmartAdd_StepPublish.GetValue();

            // The tree refresh runs for each account in the publish step whether or not GetValue
            // succeeded.
            foreach (var acc in SmartAdd_StepPublish.dicAccItem)
            {
                RefreshLeftTree?.Invoke((int)ETreeItemType.WaitingForPublish, acc.Key);
            }
            if (result.State != ResultState.Success)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 刷新左侧树
        /// </summary>
        private void OnRefreshLeftTree(int type, long accId)
        {
            RefreshLeftTree?.Invoke(type, accId);
        }

    }
}
