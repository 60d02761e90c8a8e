namespace QuaveNor.Feed.Lanmenia.Model
{
    /// <summary>
    /// Listing of an iOS app. Every field is nullable, so an absent value stays null rather than
    /// zero. State is 1 when the app is valid and 2 when it is not; OffReason holds the reasons for
    /// invalidity as a single string.
    /// </summary>
    public class IosAppInfo
    {
        /// <summary>
        /// 应用id
        /// </summary>
        public long? AppId { get; set; }
        /// <summary>
        /// 应用名称
        /// </summary>
        public string AppName { get; set; }
        /// <summary>
        /// 应用图标
        /// </summary>
        public string AppIcon { get; set; }
        /// <summary>
        /// app详情页
        /// </summary>
        public string TargetUrl { get; set; }
        /// <summary>
        /// ios_targetURl
        /// </summary>
        public string IosTargetUrl { get; set; }
        /// <summary>
        /// ios下载地址
        /// </summary>
        public string IosDownloadUrl { get; set; }
        /// <summary>
        /// pp助手详情页
        /// </summary>
        public string PpIosDetailUrl { get; set; }
        /// <summary>
        /// 应用状态，1有效，2无效
        /// </summary>
        public int? State { get; set; }
        /// <summary>
        /// 应用无效的原因列表
        /// </summary>
        public string OffReason { get; set; }
    }
}
