namespace QuaveNor.Model
{
    /// <summary>
    /// 修改广告创意规格
    /// </summary>
    public class RevisedAdcreativeSpec
    {
        /// <summary>
        /// 修改素材规格
        /// </summary>
        public string RevisedAdcreativeElements { get; set; }

        /// <summary>
        /// 页面ID
        /// </summary>
        public RevisedPageSpec RevisedPageSpec { get; set; }
    }

    /// <summary>
    /// 页面ID
    /// </summary>
    public class RevisedPageSpec
    {
        /// <summary>
        /// 页面ID
        /// </summary>
        public long PageId { get; set; }

        /// <summary>
        /// 创意落地页
        /// </summary>
        public string PageUrl { get; set; }
    }
}
