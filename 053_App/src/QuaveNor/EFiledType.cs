namespace QuaveNor
{
    /// <summary>
    /// 文件类型
    /// </summary>
    public enum EFiledType
    {
        /// <summary>
        /// 文件的Md5值
        /// </summary>
        Md5 = 0,

        /// <summary>
        /// Id形式
        /// </summary>
        Id,

        /// <summary>
        /// Url形式
        /// </summary>
        Url,
    }
}
