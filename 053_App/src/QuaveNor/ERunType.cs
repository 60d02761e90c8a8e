namespace QuaveNor
{
    /// <summary>
    /// 运行类型
    /// </summary>
    public enum ERunType
    {
        /// <summary>
        /// 默认
        /// </summary>
        Default,

        /// <summary>
        /// 自动
        /// </summary>
        Auto
    }
}
