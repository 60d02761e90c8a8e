using Prilarix.Common;

namespace QuaveNor.Toutiao
{
    /// <summary>
    /// 广告状态
    /// 与API可能差别
    /// </summary>
    public enum EUnionStatus
    {
        /// <summary>
        /// 已启用
        /// </summary>
        [AttachBinderDataAttribute("已启用")]
        FLOW_PACKAGE_ENABLE = 0,
        /// <summary>
        /// 已废弃
        /// </summary>
        [AttachBinderDataAttribute("已废弃")]
        FLOW_PACKAGE_DISABLE = 1
    };
}
