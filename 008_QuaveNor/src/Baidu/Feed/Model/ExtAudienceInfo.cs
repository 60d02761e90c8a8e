using System;

namespace QuaveNor.Baidu.Feed.Model
{
    /// <summary>
    /// 行为兴趣包(扩展受众)信息. Written from its caller, 020 DataMethods (ListEvent/EditEvent of
    /// MaterialExtAudiencePackage), which stores the crowd fields under the table's group-named columns.
    /// DspStats is kept as the text the table stores.
    /// </summary>
    [Serializable]
    public class ExtAudienceInfo
    {
        /// <summary>人群id</summary>
        public long CrowdId { get; set; }
        /// <summary>人群名称</summary>
        public string CrowdName { get; set; }
        /// <summary>人群类型描述</summary>
        public string CrowdTypeDesc { get; set; }
        /// <summary>人群状态</summary>
        public ECrowdStatus? Status { get; set; }
        /// <summary>人群大小</summary>
        public long CrowdCount { get; set; }
        /// <summary>创建时间</summary>
        public DateTime? CreateTime { get; set; }
        /// <summary>过期时间</summary>
        public DateTime? ExpireTime { get; set; }
        /// <summary>创建者</summary>
        public long CreateBy { get; set; }
        /// <summary>日活</summary>
        public long DailyCount { get; set; }
        /// <summary>各投放平台的人数</summary>
        public string DspStats { get; set; }
        /// <summary>投放平台状态</summary>
        public string DspStatus { get; set; }
    }
}
