namespace QuaveNor
{
    /// <summary>
    /// 自定义 Uri 类型
    /// </summary>
    public enum EMyUriType
    {
        /// <summary>
        /// 未知的、无效的文件路径
        /// </summary>
        Unknown,

        /// <summary>
        /// 远程链接
        /// </summary>
        Url,

        /// <summary>
        /// 本地文件
        /// </summary>
        Local,

        /// <summary>
        /// 标识值
        /// </summary>
        Identity
    }
}
