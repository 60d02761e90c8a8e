namespace QuaveNor.Feed.Kuaishou.Model
{
    /// <summary>
    /// An ad placement record. All fields are nullable so a missing value stays distinct from zero.
    /// CreateTime and UpdateTime are numeric timestamps rather than DateTime, unlike TargetInfo.
    /// SourceType and Status are raw codes, so values outside the documented lists pass through
    /// unchanged.
    /// </summary>
    public class Media
    {
        /// <summary>
        /// 账户ID
        /// </summary>
        public long? AccountId { get; set; }

        /// <summary>
        /// 广告位ID
        /// </summary>
        public long? MediaId { get; set; }

        /// <summary>
        /// 广告位名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 媒体类型
		/// 1 快手磁力引擎推广 2 独家 3 多盟优选流量包 GDT_BUD 4 百度信息流推广
        /// </summary>
        public int? SourceType { get; set; }

        /// <summary>
        /// pos号
        /// </summary>
        public string[] PosIds { get; set; }

        /// <summary>
        /// 分申广告位生效或者失效
        /// 1是生效 2是失效
        /// </summary>
        public int? Status { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        public long? CreateTime { get; set; }

        /// <summary>
        /// 更新时间
        /// </summary>
        public long? UpdateTime { get; set; }
    }
}
