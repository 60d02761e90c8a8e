namespace QuaveNor.Toutiao
{
    using Prilarix.Common;

    /// <summary>
    /// 数据源类型
    /// </summary>
    public enum EDataSourceType
    {
        /// <summary>
        /// 用户ID
        /// </summary>
        [AttachBinderData("用户ID")]
        UID = 0,

        /// <summary>
        /// 设备ID
        /// </summary>
        [AttachBinderData("设备ID")]
        DID = 1,
    }
}
