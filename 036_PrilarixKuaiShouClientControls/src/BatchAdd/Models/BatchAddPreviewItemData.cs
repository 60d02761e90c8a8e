/*
 * Describes one preview entry: the account, conversion action type, scene, plan type, unit type,
 * group name rule, the strategy, plan and target popup lists, the idea data and both match modes.
 */
namespace Prilarix.KuaiShou.Client.Controls.BatchAdd.Models
{
    using Enums;
    using QuaveNor.Feed.Kuaishou;
    using static QuaveNor.Ellanix.V4.Account;
    using System.Collections.Generic;

    public class BatchAddPreviewItemData
    {
        public AccItem AccData { get; set; }

        public EOcpxActionType OcpxActionType { get; set; }

        public int[] Scene { get; set; }

        public EBatchAddPlanType BatchAddPlanType { get; set; }

        public EUnitType UnitType { get; set; }

        public string GroupNameRule { get; set; }

        public List<BatchAddStrategyPopupData> StrategyData { get; set; }

        public List<BatchAddPlanPopupData> PlanData { get; set; }

        public List<BatchAddTargetPopupData> TargetData { get; set; }

        /// <summary>
        /// Holds a reference to the idea section, so any change to it shows wherever it is shared;
        /// BatchAddIdeaData.GetCopy gives one with its own list.
        /// </summary>
        public BatchAddIdeaData IdeaData { get; set; }

        public EBatchAddPlanMatch PlanMatch { get; set; }

        public EBatchAddIdeaMatch IdeaMatch { get; set; }
    }
}
