namespace QuaveNor.Feed.Lanmenia.Model
{
    /// <summary>
    /// 图片信息
    /// </summary>
    public class UploadImage
    {

        /// <summary>
        /// 图片id
        /// </summary>
        public long? Id { get; set; }

        /// <summary>
        /// 图片地址
        /// </summary>
        public string SrcImageUrl { get; set; }

        /// <summary>
        /// 图片名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 宽
        /// </summary>
        public int? Width { get; set; }

        /// <summary>
        /// 高
        /// </summary>
        public int? Height { get; set; }

        /// <summary>
        /// 大小
        /// </summary>
        public int? Size { get; set; }

        /// <summary>
        /// 汇川图片地址
        /// </summary>
        public string HcImageUrl { get; set; }
    }
}
