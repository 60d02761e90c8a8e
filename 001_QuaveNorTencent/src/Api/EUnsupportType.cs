using Prilarix.Common;

namespace QuaveNor.Tencent.Api
{
    /// <summary>
    /// 不支持场景属性
    /// </summary>
    public enum EUnsupportType
    {
        /// <summary>
        /// 暂不支持的类型
        /// </summary>
        [AttachBinderData("暂不支持的类型")]
        UNSUPPORT_TYPE_UNSUPPORTED,

        /// <summary>
        /// 可正常使用
        /// </summary>
        [AttachBinderData("可正常使用")]
        UNSUPPORT_TYPE_NORMAL,

        /// <summary>
        /// 影响曝光
        /// </summary>
        [AttachBinderData("影响曝光")]
        UNSUPPORT_TYPE_EXPOSURE,

        /// <summary>
        /// 影响展示效果
        /// </summary>
        [AttachBinderData("影响展示效果")]
        UNSUPPORT_TYPE_DISPLAY
    }
}
