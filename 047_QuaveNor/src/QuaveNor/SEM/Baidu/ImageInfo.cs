using System;

namespace QuaveNor.SEM.Baidu
{
    /// <summary>
    /// 百度搜索推广图片。Written from its callers (Prilarix.BllSEM and Data.V3.SEM image
    /// ListEvent/Build*Parameters): only the members they store.
    /// </summary>
    [Serializable]
    public class ImageInfo
    {
        public long AccountId { get; set; }
        public long ImageId { get; set; }
        public string ImageName { get; set; }
        public string Format { get; set; }
        public int? Width { get; set; }
        public int? Height { get; set; }
        public long? Size { get; set; }
        public string Url { get; set; }
        public string Signature { get; set; }
        public int? SourceType { get; set; }
        public bool? IsCollect { get; set; }
        public DateTime? AddTime { get; set; }
        public DateTime? ModTime { get; set; }
        /// <summary>本地缓存路径</summary>
        public string ImageLocalpath { get; set; }
    }

    /// <summary>
    /// 百度搜索推广图片创意（图片片段）。Written from its callers: the Prilarix.BllSEM copy stores
    /// the binding and audit fields, the Data.V3.SEM copy the segment list fields; both sets are here.
    /// </summary>
    [Serializable]
    public class ImageSegmentInfo
    {
        public long AccountId { get; set; }
        public long SegmentId { get; set; }
        public string SegmentName { get; set; }
        public long? CampaignFeedId { get; set; }
        public long? PlanId { get; set; }
        /// <summary>单元ID</summary>
        public long? Groupid { get; set; }
        public long? BindId { get; set; }
        public int? SegmentStatus { get; set; }
        public int? AuditStatus { get; set; }
        public int? Status { get; set; }
        public string Desc { get; set; }
        public string Description { get; set; }
        public string ReasonText { get; set; }
        public string SegmentSign { get; set; }
        public int? SegmentType { get; set; }
        public string Url { get; set; }
        /// <summary>本地缓存路径（名称照调用处拼写）</summary>
        public string ImageLoaclPath { get; set; }
        public int? LameStatus { get; set; }
        public int? OcpcVersion { get; set; }
        public DateTime? AddTime { get; set; }
        public DateTime? ModTime { get; set; }
    }
}
