namespace QuaveNor
{
    /// <summary>
    /// 文件夹类型
    /// </summary>
    public enum EForderType
    {
        /// <summary>
        /// 空
        /// </summary>
        None,

        /// <summary>
        /// 图片
        /// </summary>
        Image,

        /// <summary>
        /// 视频
        /// </summary>
        Video,
        // The folder of recently uploaded pictures (031 ImageSelector); no value shown, numbered after Video.
        RecentUpload,
        // Spellings the Lanmenia feed (009) uses, each the value of the member it names.
        VIDEO = Video,
        video = Video,
        IMAGE = Image,
        image = Image
    }
}
