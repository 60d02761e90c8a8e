using System.Collections.Generic;

namespace QuaveNor.Model
{
    /// <summary>
    /// Most members are nullable, so null marks a value that was never set. AccountId is not
    /// nullable, so when unset it reads as 0 rather than null.
    /// </summary>
    public class AudiencePInfo
    {
        /// <summary>
        /// Nothing is initialised here. PlanIds and Audience stay null until assigned, so a caller
        /// must create the list before adding ids.
        /// </summary>
        public AudiencePInfo()
        {
            

        }
        /// <summary>
        /// 人群包ID
        /// </summary>
        public long? AudiencePackageId { get; set; }
        /// <summary>
        /// 账户ID
        /// </summary>
        public long AccountId { get; set; }
        /// <summary>
        /// 人群包名称
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 人群包描述
        /// </summary>
        public string Description { get; set; }
        /// <summary>
        /// 人群包数据类型
        /// </summary>
        public Toutiao.EAudiencePackageType? LandingType { get; set; }
        /// <summary>
        /// 投放地域
        /// </summary>
        public Toutiao.ELaunchRange? DeliveryRange { get; set; }
        /// <summary>
        /// 隐藏人群
        /// </summary>
        public int? HideIfExists { get; set; }
        /// <summary>
        /// 定向属性
        /// </summary>
        public AudiencePackageAudience Audience { get; set; }
        /// <summary>
        /// 广告组id列表
        /// </summary>
        public List<long> PlanIds { get; set; }
    }
}
