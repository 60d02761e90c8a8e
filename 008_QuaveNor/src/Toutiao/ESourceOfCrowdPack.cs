using Prilarix.Common;

namespace QuaveNor.Toutiao
{
    /// <summary>
    /// 人群包来源
    /// 与API可能差别
    /// </summary>
    public enum ESourceOfCrowdPack
    {
        /// <summary>
        /// 校验中
        /// </summary>
        [AttachBinderDataAttribute("校验中")]
        Checking = 0,
        /// <summary>
        /// 覆盖校验中
        /// </summary>
        [AttachBinderDataAttribute("覆盖校验中")]
        CoverageChecking = 1,
        /// <summary>
        /// 已生效
        /// </summary>
        [AttachBinderDataAttribute("已生效")]
        InForce = 2,
        /// <summary>
        /// 校验失败
        /// </summary>
        [AttachBinderDataAttribute("校验失败")]
        VerificationFailed = 3,
        /// <summary>
        /// 覆盖人数过少
        /// </summary>
        [AttachBinderDataAttribute("覆盖人数过少")]
        TooFewPeopleCovered = 4,
        /// <summary>
        /// 待预估
        /// </summary>
        [AttachBinderDataAttribute("待预估")]
        ToBeEstimated = 5,
        /// <summary>
        /// 扩展中
        /// </summary>
        [AttachBinderDataAttribute("扩展中")]
        Expanding = 6,
        /// <summary>
        /// 扩展失败
        /// </summary>
        [AttachBinderDataAttribute("扩展失败")]
        ExtensionFailed = 7,
        /// <summary>
        /// 运算中
        /// </summary>
        [AttachBinderDataAttribute("运算中")]
        InOperation = 8,
        /// <summary>
        /// 运算失败
        /// </summary>
        [AttachBinderDataAttribute("运算失败")]
        OperationFailed = 9,
        /// <summary>
        /// 已推送
        /// </summary>
        [AttachBinderDataAttribute("已推送")]
        Pushed = 10,
        /// <summary>
        /// 已过期
        /// </summary>
        [AttachBinderDataAttribute("已过期")]
        Expired = 11,
        /// <summary>
        /// 等待拓展
        /// </summary>
        [AttachBinderDataAttribute("等待拓展")]
        WaitingForExpansion = 12,
        /// <summary>
        /// 等待运算
        /// </summary>
        [AttachBinderDataAttribute("等待运算")]
        WaitingOperation = 13,
        /// <summary>
        /// 推送中
        /// </summary>
        [AttachBinderDataAttribute("推送中")]
        Pushing = 14,
        /// <summary>
        /// 推送失败
        /// </summary>
        [AttachBinderDataAttribute("推送失败")]
        PushFailed = 15,
        /// <summary>
        /// 等待二次检查
        /// </summary>
        [AttachBinderDataAttribute("等待二次检查")]
        WaitingForTheSecondCheck = 16,
        /// <summary>
        /// 等待重新刷新
        /// </summary>
        [AttachBinderDataAttribute("等待重新刷新")]
        WaitingForRefresh = 17,
        /// <summary>
        /// 历史包looklike拓展
        /// </summary>
        [AttachBinderDataAttribute("历史包looklike拓展")]
        HistoryPackLooklikeDevelopment = 18,
        /// <summary>
        /// 历史包BI覆盖校验
        /// </summary>
        [AttachBinderDataAttribute("历史包BI覆盖校验")]
        HistoricalPacketBiCoverageVerification = 19,
        /// <summary>
        /// 任务处理中
        /// </summary>
        [AttachBinderDataAttribute("任务处理中")]
        TaskProcessing = 20,
        /// <summary>
        /// 等待外部系统处理
        /// </summary>
        [AttachBinderDataAttribute("等待外部系统处理")]
        WaitingForExternalSystemProcessing = 21,
        /// <summary>
        /// 被用户删除
        /// </summary>
        [AttachBinderDataAttribute("被用户删除")]
        DeletedByUser = 22,
        /// <summary>
        /// 已从abase删除
        /// </summary>
        [AttachBinderDataAttribute("已从abase删除")]
        RemovedFromAbase = 23,
        /// <summary>
        /// 人群包依赖的标签下线，等待标签上线
        /// </summary>
        [AttachBinderDataAttribute("人群包依赖的标签下线，等待标签上线")]
        TheTagOfCrowdPackIsOfflineWaitingForTheTagToGoOnline = 24,
        /// <summary>
        /// 过期处理中
        /// </summary>
        [AttachBinderDataAttribute("过期处理中")]
        OverdueProcessing = 25,
        /// <summary>
        /// 已过期且各解绑操作完成
        /// </summary>
        [AttachBinderDataAttribute("已过期且各解绑操作完成")]
        ExpiredAndAllUnbindingOperationsCompleted = 26,
        /// <summary>
        /// 运算中(细分)
        /// </summary>
        [AttachBinderDataAttribute("运算中(细分)")]
        InOperationSubdivision = 27
    };
}
