/*
 * Holds a batch-add module's settings as mutable state. These cover accounts keyed by long ids,
 * landing, marketing purpose, campaign type, delivery range and inventory choices, a nested
 * ModuleBatchAddRule, a plan name rule, grid lists, one idea item and three match modes. It has no
 * behaviour of its own, and the Serializable attribute marks it for runtime serialization.
 */
using QuaveNor.Toutiao;
using System.Collections.Generic;

namespace Prilarix.TouTiao.Client.Controls
{
    [System.Serializable]
    public class ModuleBatchAdd
    {
        /// <summary>
        /// A public field that starts as an empty dictionary, so adds work before any assignment.
        /// </summary>
        public Dictionary<long, string> DicAccounts = new Dictionary<long, string>();

        public EBatchAddLanding mLandingType { get; set; }

        /// <summary>
        /// Defaults to CONVERSION when never set.
        /// </summary>
        public EMarketingPurpose mMarketingPurpose { get; set; } = EMarketingPurpose.CONVERSION;

        /// <summary>
        /// 穿山甲视频样式
        /// </summary>
        public EFlowVideoIdeaType? mUnionVideoType { get; set; }

        public ECampaignType mGroupType { get; set; }

        public ELaunchRange mDeliveryRange { get; set; }

        /// <summary>
        /// Starts null; a caller must create the list before adding to it.
        /// </summary>
        public List<EInventoryType> mInventoryType { get; set; }

        /// <summary>
        /// Nullable, yet starts as GENERAL, so null only appears if assigned.
        /// </summary>
        public EInventoryCatalog? mInventoryCatalog { get; set; } = EInventoryCatalog.GENERAL;

        /// <summary>
        /// 模块规则
        /// </summary>
        public ModuleBatchAddRule RuleData { get; set; }

        /// <summary>
        /// 计划名称 
        /// </summary>
        public string PlanNameRule { get; set; }

        /// <summary>
        /// 计划 
        /// </summary>
        public List<BatchAddPolicyGridItem> PolicyList { get; set; }

        public List<BatchAddGroupGridItem> GroupList { get; set; }

        public List<BatchAddTargetGridItem> TargetList { get; set; }

        /// <summary>
        /// 创意
        /// </summary>
        public BatchAddIdeaItem IdeaData { get; set; }

        public EBachAddGroupMatch GroupMatch { get; set; }

        public EBachAddIdeaMatch IdeaMatch { get; set; }

        public EBachAddPlanMatch PlanMatch { get; set; }

    }
}
