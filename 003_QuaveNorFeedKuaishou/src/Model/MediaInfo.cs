namespace QuaveNor.Feed.Kuaishou.Model
{
    /// <summary>
    /// Pairs one placement's details with the programmatic plan units linked to it; either property
    /// may be null when absent.
    /// </summary>
    public class MediaInfo
    {
        /// <summary>
		/// 程序化计划广告位列表
        /// </summary>
        public RelateUnits[] RelateUnits { get; set; }
        /// <summary>
        /// 广告位详细信息
        /// </summary>
        public Media Media { get; set; }
    }
}
