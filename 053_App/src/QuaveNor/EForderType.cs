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
        // Spellings the Lanmenia feed (009) uses, each the value of the member it names.
        VIDEO = Video,
        video = Video,
        IMAGE = Image,
        image = Image,
        /// <summary>
        /// 新版创意图片: the folder of the creative images HuiChuan's BTag saves (no value shown: the next number).
        /// </summary>
        NewADVer = 3
    }
}
