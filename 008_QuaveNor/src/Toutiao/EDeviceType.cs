namespace QuaveNor.Toutiao
{
    using Prilarix.Common;

    /// <summary>
    /// 设备类型
    /// </summary>
    public enum EDeviceType
    {
        /// <summary>
        /// 移动
        /// </summary>
        [AttachBinderData("移动")]
        MOBILE = 0,

        /// <summary>
        /// PAD
        /// </summary>
        [AttachBinderData("PAD")]
        PAD = 1,
    }
}
