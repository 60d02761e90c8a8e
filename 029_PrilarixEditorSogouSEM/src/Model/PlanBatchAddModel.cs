/*
 * Carries one row for batch-adding plans: the target account id, plan name and id, pause state,
 * tag and local status.
 */
namespace Prilarix.Editor.SogouSEM.Model {
    /// <summary>
    /// 表示批量添加推广计划的模型
    /// </summary>
    public class PlanBatchAddModel {
        public long AccountId { get; set; }
        public string PlanName { get; set; }
        public long PlanId { get; set; }
        public Common.EPause Pause { get; set; }
        public ETagType Tag { get; set; }
        public string LocalStatus { get; set; }

    }
}
