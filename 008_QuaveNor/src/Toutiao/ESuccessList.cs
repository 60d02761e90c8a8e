using Prilarix.Common;

namespace QuaveNor.Toutiao
{
    /// <summary>
    /// 深度优化类型
    /// 与API可能差别
    /// </summary>
    public enum ESuccessList
    {
        /// <summary>
        /// 不启用，无深度优化
        /// </summary>
        [AttachBinderDataAttribute("不启用，无深度优化")]
        DEEP_BID_DEFAULT = 0,
        /// <summary>
        /// 自动优化（手动出价方式下）
        /// </summary>
        [AttachBinderDataAttribute("自动优化（手动出价方式下）")]
        DEEP_BID_PACING = 1,
        /// <summary>
        /// 自定义双出价（手动出价方式下）
        /// </summary>
        [AttachBinderDataAttribute("自定义双出价（手动出价方式下）")]
        DEEP_BID_MIN = 2,
        /// <summary>
        /// 自动优化（自动出价方式下）
        /// </summary>
        [AttachBinderDataAttribute("自动优化（自动出价方式下）")]
        SMARTBID = 3,
        /// <summary>
        /// 自定义双出价（自动出价方式下）
        /// </summary>
        [AttachBinderDataAttribute("自定义双出价（自动出价方式下）")]
        AUTO_MIN_SECOND_STAGE = 4,
        /// <summary>
        /// ROI系数
        /// </summary>
        [AttachBinderDataAttribute("ROI系数")]
        ROI_COEFFICIENT = 5,
        /// <summary>
        /// ROI系数——自动优化
        /// </summary>
        [AttachBinderDataAttribute("ROI系数——自动优化")]
        ROI_PACING = 6,
        /// <summary>
        /// 两阶段优化
        /// </summary>
        [AttachBinderDataAttribute("两阶段优化")]
        MIN_SECOND_STAGE = 7,
        /// <summary>
        /// 动态两阶段
        /// </summary>
        [AttachBinderDataAttribute("动态两阶段")]
        PACING_SECOND_STAGE = 8,
        /// <summary>
        /// 每次付费出价
        /// </summary>
        [AttachBinderDataAttribute("每次付费出价")]
        BID_PER_ACTION = 9
    };
}
