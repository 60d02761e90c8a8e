namespace Prilarix.Editor.SogouSEM.Model
{
    /// <summary>
    /// Options for one account download. All four Download flags default to true, so a new instance
    /// downloads every level unless a flag is turned off.
    /// </summary>
    public class DownloadPara
    {
        public int Platform { get; set; }

        public long AccID { get; set; }

        public string AccName { get; set; }

        /// <summary>
        /// Identifiers of the chosen items, one per selected grid row.
        /// </summary>
        public long[] ItemIds { get;set; }

        /// <summary>
        /// 是否清除本地数据
        /// </summary>
        public bool DelLocalData { get; set; }

        /// <summary>
        /// 是否过滤推广计划
        /// </summary>
        public bool FilterPlan { get; set; }

        /// <summary>
        /// 是否下载推广计划
        /// </summary>
        public bool DownloadPlan { get; set; } = true;

        /// <summary>
        /// 是否下载推广组
        /// </summary>
        public bool DownloadGroup { get; set; } = true;

        /// <summary>
        /// 是否下载关键词
        /// </summary>
        public bool DownloadKeyword { get; set; } = true;

        /// <summary>
        /// 是否下载创意
        /// </summary>
        public bool DownloadIdea { get; set; } = true;
    }
}
