namespace QuaveNor
{
    /// <summary>
    /// 设备类型
    /// </summary>
    public enum EDevice
    {
        /// <summary>
        /// 全部
        /// </summary>
        All,

        /// <summary>
        /// 电脑端
        /// </summary>
        PC,

        /// <summary>
        /// 手机端
        /// </summary>
        Mobile
    }
}
