namespace QuaveNor.Feed.Lanmenia.Model
{
    /// <summary>
    /// 批量终端编辑
    /// </summary>
    public class HcPlatformEdit
    {
        /// <summary>
        /// 计划ID列表(目前只支持一个计划)
        /// </summary>
        public long[] Ids { get; set; } = new long[0];
        /// <summary>
        /// 终端
        /// </summary>
        public string Platform { get; set; }
    }
}
