using Prilarix.Common;

namespace QuaveNor.Tencent.Api
{
    /// <summary>
    /// 简易画布类型
    /// </summary>
    public enum ESimpleCanvas
    {
        /// <summary>
        /// 未知
        /// </summary>
        [AttachBinderData("未知")]
        SIMPLE_CANVAS_SUB_TYPE_UNKNOWN,

        /// <summary>
        /// 默认模板
        /// </summary>
        [AttachBinderData("默认模板")]
        SIMPLE_CANVAS_SUB_TYPE_DEFAULT,

        /// <summary>
        /// 自定义链接
        /// </summary>
        [AttachBinderData("自定义链接")]
        SIMPLE_CANVAS_SUB_TYPE_URL,

        /// <summary>
        /// 上滑 H5
        /// </summary>
        [AttachBinderData("上滑 H5")]
        SIMPLE_CANVAS_SUB_TYPE_SLIDE_UP,

        /// <summary>
        /// webstore 链接
        /// </summary>
        [AttachBinderData("webstore 链接")]
        SIMPLE_CANVAS_SUB_TYPE_WEB_STORE
    }
}
