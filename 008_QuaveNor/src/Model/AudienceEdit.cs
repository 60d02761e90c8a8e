using System.Collections.Generic;
using QuaveNor.Toutiao;

namespace QuaveNor.Model
{
    /// <summary>
    /// Request for editing an audience targeting package, identified by AccountId and
    /// AudiencePackageId.
    /// </summary>
    public class AudienceEdit
    {
        /// <summary>
        /// 千川账户ID
        /// </summary>
        public long AccountId { get; set; }
        /// <summary>
        /// 定向包ID
        /// </summary>
        public long AudiencePackageId { get; set; }
        /// <summary>
        /// 定向方式设置
        /// </summary>
        public AudiencePackageAudience Audience { get; set; }
        /// <summary>
        /// 定向名称
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 定向描述
        /// </summary>
        public string Description { get; set; }
        /// <summary>
        /// 定向包类型
        /// </summary>
        public EAudiencePackageType? LandingType { get; set; }
        /// <summary>
        /// 投放范围
        /// </summary>
        public ELaunchRange? DeliveryRange { get; set; }
        /// <summary>
        /// 定向人群ID列表
        /// </summary>
        public List<long> RetargetingTags { get; set; }
        /// <summary>
        /// 排除定向人群包ID
        /// </summary>
        public List<long> RetargetingTagsExclude { get; set; }
        /// <summary>
        /// 过滤已覆盖人群
        /// </summary>
        public int? HideIfExists { get; set; }
        /// <summary>
        /// 引擎计划ID列表
        /// </summary>
        public List<long> PlanIds { get; set; }
        /// <summary>
        /// 定向人群类型转换为 定向人群明细类型
        /// </summary>
        /// <returns>定向人群明细类型</returns>
        public AudiencePInfo ToInfo()
        {
            // Copies only account, package ID, name, description, type, Audience and PlanIds.
            // DeliveryRange, both retargeting lists and HideIfExists are not carried over.
            // Audience and PlanIds are shared references, so changing them through the result also
            // changes this edit.
            return new AudiencePInfo
            {
                AccountId = AccountId,
                AudiencePackageId = AudiencePackageId,
                Name = Name,
                Description = Description,
                LandingType = LandingType,
                Audience = Audience,
                PlanIds = PlanIds
            };
        }
    }
}
