using QuaveNor.Toutiao;

namespace Prilarix.TouTiao.Client.Controls.Target.Models.Common
{
    /// <summary>
    /// Payload for a targeting-condition change, identifying the account and the delivery range and
    /// package type the change applies to.
    /// </summary>
    public class TargetEventArg
    {
        /// <summary>
        /// 广告账户id
        /// </summary>
        public long AccountId { get; set; }

        /// <summary>
        /// 投放范围
        /// </summary>
        public ELaunchRange DeliveryRange { get; set; }

        /// <summary>
        /// 职能定向类型
        /// </summary>
        public EAudiencePackageType AudPackageType { get; set; }
    }
}
