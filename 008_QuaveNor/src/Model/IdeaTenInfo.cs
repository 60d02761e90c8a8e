/*
 * Holds one record as public read-write properties with no logic of its own, so callers fill and
 * read it directly. Every value-type property is nullable, so a value that was never set stays
 * null instead of reading as zero or false.
 */
using System;

namespace QuaveNor.Model
{
    /// <summary>
    /// Runtime serialization of an instance also walks the nested objects such as LinkPageSpec, so
    /// their types must support it too.
    /// </summary>
    [Serializable]
    public class IdeaTenInfo
    {
        public long? PlanId { get; set; }

        public long? IdeaId { get; set; }

        public string IdeaName { get; set; }

        public long? IdeaTemplateId { get; set; }

        /// <summary>
        /// Typed as object, so any shape can be stored here and readers must check the runtime type
        /// before using it.
        /// </summary>
        public object AdcreativeElements { get; set; }

        public int? LinkPageType { get; set; }

        public int? LinkNameType { get; set; }

        public LinkPageSpec LinkPageSpec { get; set; }

        public int? ConversionDataType { get; set; }

        public int? ConversionTargetType { get; set; }

        public string QqMiniGameTrackingQueryString { get; set; }

        public string DeepLinkUrl { get; set; }

        public string AndroidDeepLinkAppId { get; set; }

        public string IosDeepLinkAppId { get; set; }

        public string UniversalLinkUrl { get; set; }

        /// <summary>
        /// A null array and an empty array are distinct states; consumers must handle both.
        /// </summary>
        public string[] SiteSet { get; set; }

        public bool? AutomaticSiteEnabled { get; set; }

        public int? PromotedObjectType { get; set; }

        public string PromotedObjectId { get; set; }

        public long? ProfileId { get; set; }

        public DateTime? CreatedTime { get; set; }

        public DateTime? LastModifiedTime { get; set; }

        public ShareContentSpecType ShareContentSpec { get; set; }

        public int? PageType { get; set; }

        public PageSpecType PageSpec { get; set; }

        public DynamicAdcreativeSpecType DynamicAdcreativeSpec { get; set; }

        public bool? IsDeleted { get; set; }

        public bool? IsDynamicCreative { get; set; }

        public bool? MultiShareOptimizationEnabled { get; set; }

        public long? ComponentId { get; set; }

        public bool? OnlineEnabled { get; set; }

        public RevisedAdcreativeSpec RevisedAdcreativeSpec { get; set; }

        public long[] Category { get; set; }

        public string[] Label { get; set; }

        public bool? UnionMarketSwitch { get; set; }

        public string PlayablePageMaterialId { get; set; }

        public VideoEndPage VideoEndPage { get; set; }

        public bool? FeedsVideoCommentSwitch { get; set; }

        public string WebviewUrl { get; set; }

        public string SimpleCanvasSubType { get; set; }

        public FloatingZone FloatingZone { get; set; }

        public string MarketingPendantImageId { get; set; }

        /// <summary>
        /// Like the other bool? flags, this has three states, and null means unset rather than
        /// false.
        /// </summary>
        public bool? CountdownSwitch { get; set; }
    }
}
