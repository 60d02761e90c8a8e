namespace Prilarix.HuiChuan.Model.AddModel
{
    /// <summary>
    /// Input for creatives assembled automatically from groups of titles, big images, three-image
    /// sets and videos. Each group is held as one string, and its size is kept in a separate Count
    /// property. Nothing in this class keeps a group string and its count in step, so whoever
    /// changes one must update the other. Pause is a plain bool here, while MIdea uses EPause.
    /// </summary>
    public class MProceduralIdea
    {
        /// <summary>
        /// 推广计划的ID
        /// </summary>
        public long PlanId { get; set; }

        /// <summary>		
        /// 点击监控
        /// </summary>
        public string ClickMonitorUrl { get; set; }

        /// <summary>
        /// 曝光监控
        /// </summary>
        public string ExposureMonitorUrl { get; set; }

        /// <summary>
        /// 标签编码，最多可传3个
        /// </summary>
        public string Label { get; set; }

        /// <summary>
        /// 行业css编码，最多传3个
        /// </summary>
        public string Industry { get; set; }

        /// <summary>
        /// 品牌logo
        /// </summary>
        public long LogoId { get; set; }

        /// <summary>
        /// 通用信息来源
        /// </summary>
        public string CommonSource { get; set; }

        /// <summary>	
        /// 大图组
        /// </summary>
        public string BigPics { get; set; }

        /// <summary>	
        /// 大图组三图数
        /// </summary>
        public int BigPicsCount { get; set; }

        /// <summary>	
        /// 3小图组
        /// </summary>
        public string ThreePics { get; set; }

        /// <summary>	
        /// 3小图组数
        /// </summary>
        public int ThreePicsCount { get; set; }

        /// <summary>	
        /// 视频组
        /// </summary>
        public string Videos { get; set; }

        /// <summary>	
        /// 视频组个数
        /// </summary>
        public int VideosCount { get; set; }

        /// <summary>	
        /// 标题组
        /// </summary>
        public string Titles { get; set; }

        /// <summary>	
        /// 标题组个数
        /// </summary>
        public int TitlesCount { get; set; }

        /// <summary>	
        /// 状态
        /// </summary>
        public bool Pause { get; set; }
    }
}
