using Prilarix.Common;

namespace QuaveNor.Toutiao
{
    /// <summary>
    /// 资质类型
    /// 与API可能差别
    /// </summary>
    public enum ESourceStatus
    {
        /// <summary>
        /// 未设置
        /// </summary>
        [AttachBinderDataAttribute("未设置")]
        UNSET = 0,
        /// <summary>
        /// 审核中
        /// </summary>
        [AttachBinderDataAttribute("审核中")]
        IN_AUDIT = 1,
        /// <summary>
        /// 审核被拒
        /// </summary>
        [AttachBinderDataAttribute("审核被拒")]
        AUDIT_REJECT = 2,
        /// <summary>
        /// 审核通过
        /// </summary>
        [AttachBinderDataAttribute("审核通过")]
        AUDIT_PASS = 3
    };
}
