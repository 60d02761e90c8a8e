namespace QuaveNor.Model
{
    /// <summary>
    /// 结束页
    /// </summary>
    public class VideoEndPage
    {
        /// <summary>
        /// 结尾页模版id
        /// </summary>
        public string EndPageId { get; set; }

        /// <summary>
        /// 结尾页展示方式
        /// </summary>
        public int EndPageType { get; set; }
    }
}
