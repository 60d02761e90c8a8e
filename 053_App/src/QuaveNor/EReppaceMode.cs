namespace QuaveNor
{
    /// <summary>
    /// 重复/已存在时，转换模式
    /// </summary>
    public enum EReppaceMode
    {
        /// <summary>
        /// 覆盖
        /// </summary>
        Replace =0,
        /// <summary>
        /// 忽略
        /// </summary>
        Ignore = 1,
        /// <summary>
        /// 抛出异常
        /// </summary>
        Throw = 2,
        /// <summary>
        /// Replace under the name 013's MaterialStyleHelper passes (覆盖, "overwrite").
        /// </summary>
        覆盖 = Replace
    }
}
