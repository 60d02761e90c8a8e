using Prilarix.Common;

namespace QuaveNor.Toutiao
{
    /// <summary>
    /// 应用状态
    /// 与API可能差别
    /// </summary>
    public enum EStatusApp
    {
        /// <summary>
        /// 已发布
        /// </summary>
        [AttachBinderDataAttribute("已发布")]
        ENABLE = 0,
        /// <summary>
        /// 所有状态
        /// </summary>
        [AttachBinderDataAttribute("所有状态")]
        ALL = 1,
        /// <summary>
        /// 审核中
        /// </summary>
        [AttachBinderDataAttribute("审核中")]
        AUDIT_DOING = 2,
        /// <summary>
        /// 审核失败
        /// </summary>
        [AttachBinderDataAttribute("审核失败")]
        AUDIT_REJECTED = 3,
        /// <summary>
        /// 审核成功，即待发布
        /// </summary>
        [AttachBinderDataAttribute("审核成功，即待发布")]
        AUDIT_ACCEPTED = 4,
        /// <summary>
        /// 预约中
        /// </summary>
        [AttachBinderDataAttribute("预约中")]
        BOOKING = 5,
        /// <summary>
        /// 已逾期
        /// </summary>
        [AttachBinderDataAttribute("已逾期")]
        PAST_DUE = 6
    };
}
