using QuaveNor.Toutiao;

namespace QuaveNor.Model
{
    /// <summary>
    /// Request for listing promotion cards. Only AccountId is required; every nullable filter left
    /// null is treated as not set.
    /// </summary>
    public class ToolsPromotionCardList
    {
        /// <summary>
        /// 千川账户ID
        /// </summary>
        public long AccountId { get; set; }
        /// <summary>
        /// 文案属性
        /// </summary>
        public ETextType? TextType { get; set; }
        /// <summary>
        /// 计划ID
        /// </summary>
        public long? PlanId { get; set; }
        /// <summary>
        /// 行业ID
        /// </summary>
        public long? IndustryId { get; set; }
        /// <summary>
        /// 推广URL
        /// </summary>
        public string ExternalUrl { get; set; }
        /// <summary>
        /// 文案通投域
        /// </summary>
        public EContentType? ContentType { get; set; }
    }
}
