/*
 * Gathers every batch-add section (rule, plan, strategy, target and idea data) with the plan and
 * idea match modes into one serializable object, which drafts store whole.
 */
using Prilarix.KuaiShou.Client.Controls.BatchAdd.Modules.Models;

namespace Prilarix.KuaiShou.Client.Controls.BatchAdd.Models
{
    using System;

    [Serializable]
    public class BatchAddMainData
    {
        public BatchAddRuleData RuleData { get; set; }
        public BatchAddPlanData PlanData { get; set; }

        public BatchAddStrategyData StrategyData { get; set; }
        public BatchAddTargetData TargetData { get; set; }
        public BatchAddIdeaData IdeaData { get; set; }

        public EBatchAddPlanMatch PlanMatch { get; set; }
        public EBatchAddIdeaMatch IdeaMatch { get; set; }
    }
}
