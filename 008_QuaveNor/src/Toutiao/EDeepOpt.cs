namespace QuaveNor.Toutiao
{
    using Prilarix.Common;

    /// <summary>
    /// 深度出价类型
    /// </summary>
    public enum EDeepOpt
    {
        /// <summary>
        /// 无深度优化
        /// </summary>
        [AttachBinderData("无深度优化")]
        DEEP_BID_DEFAULT = 0,

        /// <summary>
        /// 自动优化
        /// </summary>
        [AttachBinderData("自动优化")]
        DEEP_BID_PACING = 1,

        /// <summary>
        /// 自定义双出价
        /// </summary>
        [AttachBinderData("自定义双出价")]
        DEEP_BID_MIN = 2,
        // 065 PlanControl's name for the custom double bid (an alias).
        [AttachBinderData("自定义双出价")]
        DeepBidMin = DEEP_BID_MIN,

        /// <summary>
        /// ROI系数
        /// </summary>
        [AttachBinderData("ROI系数")]
        ROI_COEFFICIENT = 3,

        /// <summary>
        /// 自动优化（广告变现ROI不限云图版位)
        /// </summary>
        [AttachBinderData("自动优化")]
        ROI_PACING = 4,

        /// <summary>
        /// 自定义两阶段
        /// </summary>
        [AttachBinderData("自定义两阶段")]
        MIN_SECOND_STAGE = 5,   //  自定义两阶段

        /// <summary>
        /// 动态两阶段
        /// </summary>
        [AttachBinderData("动态两阶段")]
        PACING_SECOND_STAGE = 6,    //  动态两阶段

        /// <summary>
        /// 自动出价：超时智能竞价
        /// </summary>
        [AttachBinderData("自动出价")]
        SMARTBID = 7,

        /// <summary>
        /// 自动出价两阶段：双出价超时智能竞价
        /// </summary>
        [AttachBinderData("自动出价两阶段")]
        AUTO_MIN_SECOND_STAGE= 8,

        /// <summary>
        /// 每次付费出价（电商版位）
        /// </summary>
        [AttachBinderData("每次付费出价")]
        BID_PER_ACTION = 9,
        // Filter lists of 064 Prilarix.TouTiao.Common.EnumFilterManager
        [AttachBinderData("唤起应用")] 唤起应用 = 10,
        [AttachBinderData("应用首次启动")] 应用首次启动 = 11,
        [AttachBinderData("应用次日激活")] 应用次日激活 = 12,
        [AttachBinderData("应用关键行为")] 应用关键行为 = 13,
        [AttachBinderData("表单提交")] 表单提交 = 14,
        [AttachBinderData("应用付费")] 应用付费 = 15,
        [AttachBinderData("中级应用付费")] 中级应用付费 = 16,
        [AttachBinderData("高级应用付费")] 高级应用付费 = 17,
        [AttachBinderData("应用次留")] 应用次留 = 18,
        [AttachBinderData("广告变现价值")] 广告变现价值 = 19,
        // 065 ModuleDeepBidType's names: no deep optimisation, automatic optimisation and a set deep bid
        // (aliases); the same two choices of its other plan type (numbered after the largest: a choice).
        [AttachBinderData("无深度优化")] DEEP_NORMAL = DEEP_BID_DEFAULT,
        [AttachBinderData("自动优化")] DEEP_OPTIMIZE = DEEP_BID_PACING,
        [AttachBinderData("自定义双出价")] DEEP_BID_OPT = DEEP_BID_MIN,
        [AttachBinderData("自动优化")] DEEP_OCPC = 20,
        [AttachBinderData("自定义双出价")] DEEP_OCPM_OPTIMIZE = 21,
        // 065 SmartAdd's deep bid names: no deep bid and the ROI optimisation under their names (aliases); the quality, light-conversion, reach and preferred bids numbered after the largest (a choice).
        [AttachBinderData("无深度优化")] NO_DEEP_BID = DEEP_BID_DEFAULT,
        [AttachBinderData("无深度优化")] NULL = DEEP_BID_DEFAULT,
        [AttachBinderData("自动优化")] ROI_OPTIMAL = ROI_PACING,
        DEFAULT_HIGH_QUALITY = 22,
        HIGH_QUALITY = 23,
        LIGHT_DEEP_EXTERNAL_ACTION = 24,
        CAN_REACH = 25,
        PREFERRED = 26,
        // 065 PlanEditControl's deep bid types: none (DEEP_BID_DEFAULT) and the automatic optimisation
        // (DEEP_BID_PACING) (aliases); its learning optimisation after the largest (a choice).
        [AttachBinderData("无深度优化")] Not = DEEP_BID_DEFAULT,
        [AttachBinderData("自动优化")] OptTarget = DEEP_BID_PACING,
        LearnOptTarget = 27
    }
}
