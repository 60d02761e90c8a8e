namespace QuaveNor
{
    /// <summary>
    /// 数据操作
    /// </summary>
    public enum DataOperation
    {
        /// <summary>
        /// 记录，说明：不会提交到平台
        /// </summary>
        Note = 0,
        /// <summary>
        /// 自动
        /// </summary>
        Auto = 1,
        /// <summary>
        /// 插入
        /// </summary>
        Insert = 2,
        /// <summary>
        /// 更新
        /// </summary>
        Update = 3,
        /// <summary>
        /// 插入想必并忽略
        /// </summary>
        InsertIgnore = 4
    }
}
