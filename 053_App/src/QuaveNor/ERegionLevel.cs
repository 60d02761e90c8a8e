namespace QuaveNor
{
    /// <summary>
    /// 地域层级
    /// </summary>
    public enum ERegionLevel
    {
        /// <summary>
        /// 省
        /// </summary>
        Province,
        /// <summary>
        /// 地市
        /// </summary>
        City,
        /// <summary>
        /// 区县
        /// </summary>
        County
    }
}
