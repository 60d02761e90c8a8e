namespace QuaveNor.SEM.Velsalix.Model
{
    /// <summary>
    /// One page of an image query result. Images may be null or empty when nothing matches;
    /// TotalPage and TotalSize describe the whole result, not this page.
    /// </summary>
    [System.Serializable]
    public class ImageData
    {
        /// <summary>
        /// 图片
        /// </summary>
        public ImageInfo[] Images { get; set; }
        /// <summary>
        /// 当前是第几页 1-∞
        /// </summary>
        public int CurrentPage { get; set; }
        /// <summary>
        /// 一般为空字符
        /// </summary>
        public string Message { get; set; }
        /// <summary>
        /// 每页数量 最大1000
        /// </summary>
        public int PageSize { get; set; }
        /// <summary>
        /// 总数
        /// </summary>
        public int TotalSize { get; set; }
        /// <summary>
        /// 总页数
        /// </summary>
        public int TotalPage { get; set; }
        /// <summary>
        /// 0 - 空；<br/>
        /// 1 - 不可用；<br/>
        /// 2 - 可用 
        /// </summary>
        public int Status { get; set; }
    }
}
