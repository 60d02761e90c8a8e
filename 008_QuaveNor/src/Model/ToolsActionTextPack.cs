using QuaveNor.Toutiao;

namespace QuaveNor.Model
{
    /// <summary>
    /// Request for action-text packs. Nullable fields left null narrow nothing; Industry is the
    /// older industry label.
    /// </summary>
    public class ToolsActionTextPack
    {
        /// <summary>
        /// 千川账户ID
        /// </summary>
        public long AccountId { get; set; }
        /// <summary>
        /// 落地页类型
        /// </summary>
        public ELandingType? LandingType { get; set; }

        /// <summary>
        /// 创意的形式
        /// </summary>
        public EAttachIdeaType? AdvancedCreativeType { get; set; }

        /// <summary>
        /// 旧版行业标签，行业ID
        /// </summary>
        public long? Industry { get; set; }
    }
}
