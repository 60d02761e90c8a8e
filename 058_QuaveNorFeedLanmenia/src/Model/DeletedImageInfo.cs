namespace QuaveNor.Feed.Lanmenia.Model
{
    /// <summary>
    /// 删除图片的返回结果
    /// </summary>
    public class DeletedImageInfo
    {
        /// <summary>
        /// 图片地址
        /// </summary>
        public string HcImageUrl { get; set; }

        /// <summary>
        /// Md5
        /// </summary>
        public string Md5 { get; set; }

        /// <summary>
        /// 后缀
        /// </summary>
        public string Extension { get; set; }

        /// <summary>
        /// 宽度
        /// </summary>
        public int? Width { get; set; }

        /// <summary>
        /// 高度
        /// </summary>
        public int? Height { get; set; }
    }
}
