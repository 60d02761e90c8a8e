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
        Video
    }
}
