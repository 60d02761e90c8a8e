namespace QuaveNor
{
    /// <summary>
    /// 文件类型
    /// </summary>
    public enum EFileType
    {
        /// <summary>
        /// 文本文件
        /// </summary>
        Text = 0,

        /// <summary>
        /// 经过gzip压缩的文件
        /// </summary>
        GZip = 1,

        // 013 ImageCommon: the downloaded images' folder, numbered after the largest (a choice).
        Image = 2
    }
}
