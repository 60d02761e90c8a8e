/*
 * Groups one AccItem's batch-add choices: landing and pricing modes, a plan name rule, plan, group
 * and target grid rows, and one idea item. Every property is plainly settable; nothing sets a
 * default.
 */
using static QuaveNor.Ellanix.V4.Account;
using System.Collections.Generic;

namespace Prilarix.TouTiao.Client.Controls
{
    /// <summary>
    /// BatchAddPreviewItemData
    /// </summary>
    public class BatchAddPreviewItemData
    {
        public AccItem AccData { get; set; }
        public EBatchAddLanding BatchAddLanding { get; set; }
        public EBatchAddPricing BatchAddPricing { get; set; }
        public string PlanNameRule { get; set; }
        /// <summary>
        /// The three lists start null until a caller assigns them.
        /// </summary>
        public List<BatchAddPolicyGridItem> PolicyData { get; set; }
        public List<BatchAddGroupGridItem> GroupData { get; set; }
        public List<BatchAddTargetGridItem> TargetData { get; set; }
        public BatchAddIdeaItem IdeaData { get; set; }

    }
}
