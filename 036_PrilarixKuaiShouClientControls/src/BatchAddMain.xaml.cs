/*
 * Gathers the inputs of six sub-controls (rule, plan, strategy, target, idea, match) into one
 * BatchAddMainData for a popup, and writes such data back into them. The constructor builds all
 * six once and wires their events, and OnLoaded later places them into their content hosts.
 * GetValue validates the controls in a fixed order and stops at the first failure.
 * GetNowUnCheckedData instead reads everything, falls back to defaults and drops duplicate rows. A
 * rule change resets the plan, idea, strategy and target inputs through ClearValue.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using Prilarix.Control;
using Prilarix.KuaiShou.Client.Controls.BatchAdd;
using Prilarix.KuaiShou.Client.Controls.BatchAdd.Models;
using Prilarix.KuaiShou.Client.Controls.BatchAdd.Modules;
using Prilarix.KuaiShou.Client.Controls.BatchAdd.Modules.Models;
using QuaveNor.Feed.Kuaishou;
using EnumResultState = Prilarix.KuaiShou.Client.Controls.ResultState;

namespace Prilarix.KuaiShou.Client.Controls
{
    /// <summary>
    /// BatchAddMain.xaml 的交互逻辑
    /// </summary>
    public partial class BatchAddMain : UserControlPopup, IResultFilter<BatchAddMainData>
    {
        /// <summary>
        /// GetValue builds both its failure and success returns through this instance's Fail and
        /// Success calls. The private setter means only this class can replace it.
        /// </summary>
        public Result<BatchAddMainData> Result { get; private set; } = new Result<BatchAddMainData>();

        /// <summary>
        /// These six sub-controls are assigned only in the constructor and are reused for the life
        /// of this popup, so their state survives repeated Loaded events.
        /// </summary>
        private BatchAddPlan PlanConstructControl { get; set; }
        private BatchAddIdea IdeaConstructControl { get; set; }
        private BatchAddStrategy StrategyConstructControl { get; set; }
        private BatchAddRule RuleConstructControl { get; set; }
        private BatchAddTarget TargetConstructControl { get; set; }
        private BatchAddMatch MatchConstructControl { get; set; }

        public BatchAddMain()
        {
            // Runs first, ahead of InitializeComponent and before any of the six sub-controls is
            // constructed.
            BatchAddManager.Clear();
            InitializeComponent();
            PlanConstructControl = new BatchAddPlan();
            IdeaConstructControl = new BatchAddIdea();
            StrategyConstructControl = new BatchAddStrategy();
            RuleConstructControl = new BatchAddRule();
            TargetConstructControl = new BatchAddTarget();
            MatchConstructControl = new BatchAddMatch();
            Loaded += OnLoaded;
            // A rule change calls ClearValue(false), so the rule control keeps the input just
            // changed while the other inputs are reset.
            RuleConstructControl.BatchAddRuleChangedEvent += RuleConstructControl_BatchAddRuleChangedEvent;
            // Hides the idea-match panel when the selected unit type matches
            // EUnitType.CreativeUnitTypeControl and shows it for any other type. The handler is
            // subscribed once, here.
            IdeaConstructControl.JwGroupBox_UnitType.Selected += (a) =>
            {
                MatchConstructControl.StackPanel_IdeaMatch.Visibility = a.EqualsKey(EUnitType.CreativeUnitTypeControl)
                    ? Visibility.Collapsed : Visibility.Visible;
            };
        }

        private void RuleConstructControl_BatchAddRuleChangedEvent()
        {
            // False keeps the rule control's own values. The match control is not touched either,
            // because ClearValue never clears it.
            ClearValue(false);
        }

        private void OnLoaded(object aSender, RoutedEventArgs aE)
        {
            try
            {
                // Each null check stops a later Loaded event from queueing a second assignment.
                // Each assignment is queued at ApplicationIdle, so it runs only once the
                // dispatcher has no higher-priority work pending. All six share that priority, so
                // they run in queue order: rule, plan, strategy, target, idea, match.
                if (ContentControl_Rule.Content == null)
                {
                    Dispatcher.BeginInvoke(
                        new Action(() => { ContentControl_Rule.Content = RuleConstructControl; }), DispatcherPriority.ApplicationIdle);
                }

                if (ContentControl_Plan.Content == null)
                {
                    Dispatcher.BeginInvoke(
                        new Action(() => { ContentControl_Plan.Content = PlanConstructControl; }), DispatcherPriority.ApplicationIdle);
                }


                if (ContentControl_Strategy.Content == null)
                {
                    Dispatcher.BeginInvoke(
                        new Action(() => { ContentControl_Strategy.Content = StrategyConstructControl; }), DispatcherPriority.ApplicationIdle);
                }

                if (ContentControl_Target.Content == null)
                {
                    Dispatcher.BeginInvoke(
                        new Action(() => { ContentControl_Target.Content = TargetConstructControl; }), DispatcherPriority.ApplicationIdle);
                }

                if (ContentControl_Idea.Content == null)
                {
                    Dispatcher.BeginInvoke(
                        new Action(() => { ContentControl_Idea.Content = IdeaConstructControl; }), DispatcherPriority.ApplicationIdle);
                }

                if (ContentControl_Match.Content == null)
                {
                    Dispatcher.BeginInvoke(
                        new Action(() => { ContentControl_Match.Content = MatchConstructControl; }), DispatcherPriority.ApplicationIdle);
                }


                // This is set synchronously, before any of the queued content assignments above
                // have run.
                MyJwNavigationBar.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                // Errors are logged and not rethrown. The queued actions run later, outside this
                // try, so their exceptions are not caught here.
                LogHelper.Log.Error("初始化推广单元信息创建控件出现错误,请检查内容是否正确", ex);
            }
        }

        /// <summary>
        /// Passing true also clears the rule control. Plan, idea, strategy and target are always
        /// cleared, and the match control never is.
        /// </summary>
        internal void ClearValue(bool isClearPlanMatch = false)
        {
            if (isClearPlanMatch && RuleConstructControl != null)
            {
                RuleConstructControl.Clear();
            }

            PlanConstructControl?.ClearValue();
            IdeaConstructControl?.ClearValue();
            StrategyConstructControl?.ClearValue();
            TargetConstructControl?.ClearValue();
        }


        /// <summary>
        /// Controls are read in the order rule, plan, strategy, target, idea, match. The first one
        /// whose State is not Success has its Fails returned, and the controls after it are never
        /// read. For example, if plan fails, strategy through match are never called.
        /// </summary>
        public Result<BatchAddMainData> GetValue()
        {
            var result = new BatchAddMainData();
            var rule = RuleConstructControl.GetValue();
            if (rule.State != EnumResultState.Success)
            {
                return Result.Fail(rule.Fails);
            }

            result.RuleData = rule.Data;
            var plan = PlanConstructControl.GetValue();
            if (plan.State != EnumResultState.Success)
            {
                return Result.Fail(plan.Fails);
            }

            result.PlanData = plan.Data;
            var strategy = StrategyConstructControl.GetValue();
            if (strategy.State != EnumResultState.Success)
            {
                return Result.Fail(strategy.Fails);
            }

            result.StrategyData = strategy.Data;
            var target = TargetConstructControl.GetValue();
            if (target.State != EnumResultState.Success)
            {
                return Result.Fail(target.Fails);
            }

            result.TargetData = target.Data;
            var idea = IdeaConstructControl.GetValue();
            if (idea.State != EnumResultState.Success)
            {
                return Result.Fail(idea.Fails);
            }

            result.IdeaData = idea.Data;
            var match = MatchConstructControl.GetValue();
            if (match.State != EnumResultState.Success)
            {
                return Result.Fail(match.Fails);
            }

            // The match control contributes only its two enum fields, not its data object.
            result.PlanMatch = match.Data.PlanMatch;
            result.IdeaMatch = match.Data.IdeaMatch;
            return Result.Success(result);
        }

        /// <summary>
        /// 不管错误, 获取正在创建的界面信息
        /// </summary>
        /// <returns></returns>
        internal BatchAddMainData GetNowUnCheckedData()
        {
            // All six controls are queried up front whatever their state. Each section below then
            // uses the control's data only on Success and otherwise keeps an empty or default
            // value.
            var rule = RuleConstructControl.GetValue();
            var plan = PlanConstructControl.GetValue();
            var strategy = StrategyConstructControl.GetValue();
            var target = TargetConstructControl.GetValue();
            var idea = IdeaConstructControl.GetValue();
            var match = MatchConstructControl.GetValue();
            // When the rule fails, an empty BatchAddRuleData is used instead; on Success, the
            // value returned by GetCopy is used.
            var ruleData = new BatchAddRuleData();
            if (rule.State == EnumResultState.Success)
            {
                ruleData = rule.Data.GetCopy();
            }

            var planData = new BatchAddPlanData();
            // This dictionary is used only as a seen-set keyed by Guid, so the first row with a
            // given Guid is kept and later ones are dropped. For example, rows with Guids A, B, A
            // yield A, B.
            var planList = new Dictionary<string, bool>();
            var newPlanList = new List<BatchAddPlanGridData>();
            if (plan.State == EnumResultState.Success)
            {
                foreach (var gridData in plan.Data.PlanList)
                {
                    var copyData = gridData.GetCopy();
                    if (!planList.ContainsKey(copyData.Guid))
                    {
                        planList[copyData.Guid] = true;
                        newPlanList.Add(copyData);
                    }
                }
            }

            // On failure the list is empty, not null. The same holds for the strategy and target
            // lists below.
            planData.PlanList = newPlanList;

            var strategyData = new BatchAddStrategyData();
            // Guid de-duplication works the same way as for plans.
            var strategyList = new Dictionary<string, bool>();
            var newStrategyList = new List<BatchAddStrategyGridData>();
            if (strategy.State == EnumResultState.Success)
            {
                foreach (var gridData in strategy.Data.StrategyList)
                {
                    var copyData = gridData.GetCopy();
                    if (!strategyList.ContainsKey(copyData.Guid))
                    {
                        strategyList[copyData.Guid] = true;
                        newStrategyList.Add(copyData);
                    }
                }
            }

            strategyData.StrategyList = newStrategyList;

            var targetData = new BatchAddTargetData();
            // Guid de-duplication works the same way as for plans.
            var targetList = new Dictionary<string, bool>();
            var newTargetList = new List<BatchAddTargetGridData>();
            if (target.State == EnumResultState.Success)
            {
                foreach (var gridData in target.Data.TargetList)
                {
                    var copyData = gridData.GetCopy();
                    if (!targetList.ContainsKey(copyData.Guid))
                    {
                        targetList[copyData.Guid] = true;
                        newTargetList.Add(copyData);
                    }
                }
            }

            targetData.TargetList = newTargetList;

            var ideaData = new BatchAddIdeaData();
            // If the idea control fails, the unit type defaults to MarketingUnitTypeCreative.
            ideaData.UnitType = EUnitType.MarketingUnitTypeCreative;
            if (idea.State == EnumResultState.Success)
            {
                ideaData = idea.Data.GetCopy();
            }

            // Both match options default to All when the match control fails.
            var planMatch = EBatchAddPlanMatch.All;
            var ideaMatch = EBatchAddIdeaMatch.All;
            if (match.State == EnumResultState.Success)
            {
                planMatch = match.Data.PlanMatch;
                ideaMatch = match.Data.IdeaMatch;
            }

            return new BatchAddMainData
            {
                RuleData = ruleData,
                PlanData = planData,
                StrategyData = strategyData,
                TargetData = targetData,
                IdeaData = ideaData,
                PlanMatch = planMatch,
                IdeaMatch = ideaMatch
            };
        }

        public override IResult ResultFilter()
        {
            // Popup filtering goes through the same fail-fast validation as GetValue, so a failure
            // in any sub-control surfaces here.
            return GetValue();
        }

        public void SetValue(BatchAddMainData aData)
        {
            // The rule is written before the others, and strategy before plan. If writing the rule
            // raises the rule-changed event, ClearValue(false) runs before the remaining controls
            // are filled, not after.
            RuleConstructControl.SetValue(aData.RuleData);
            StrategyConstructControl.SetValue(aData.StrategyData);
            PlanConstructControl.SetValue(aData.PlanData);
            TargetConstructControl.SetValue(aData.TargetData);
            IdeaConstructControl.SetValue(aData.IdeaData);
            // The match control takes a new BatchAddMatchItem built from the two flat enum fields
            // on aData.
            MatchConstructControl.SetValue(new BatchAddMatchItem
            {
                PlanMatch = aData.PlanMatch,
                IdeaMatch = aData.IdeaMatch
            });
        }
    }
}
