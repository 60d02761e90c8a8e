using Prilarix.Common;

namespace QuaveNor.Tencent.Api
{
    /// <summary>
    /// 新增设备
    /// </summary>
    public enum ENewDevice
    {
        /// <summary>
        /// 苹果新用户
        /// </summary>
        [AttachBinderData("苹果新用户")]
        IOS,

        /// <summary>
        /// 安卓新用户
        /// </summary>
        [AttachBinderData("安卓新用户")]
        ANDROID,
    }
}
