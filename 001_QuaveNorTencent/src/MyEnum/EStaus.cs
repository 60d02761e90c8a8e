using Prilarix.Common;

namespace QuaveNor.Tencent.MyEnum
{
    /// <summary>
    /// Delivery status with implicit values from zero in this order. STATUS_UNKNOWN is zero and is
    /// the default. Each suspended member gives its reason, such as frozen funds, an empty balance,
    /// or a daily limit on the account or campaign. The partial states come last, so new members
    /// belong after them to keep the existing numbers.
    /// </summary>
    public enum EStaus
    {
        /// <summary>
        /// 未知状态
        /// </summary>
        [AttachBinderData("未知状态")]
        STATUS_UNKNOWN,

        /// <summary>
        /// 审核中
        /// </summary>
        [AttachBinderData("审核中")]
        STATUS_PENDING,

        /// <summary>
        /// 审核不通过
        /// </summary>
        [AttachBinderData("审核不通过")]
        STATUS_DENIED,

        /// <summary>
        /// 冻结
        /// </summary>
        [AttachBinderData("冻结")]
        STATUS_FROZEN,

        /// <summary>
        /// 暂停中
        /// </summary>
        [AttachBinderData("暂停中")]
        STATUS_SUSPEND,

        /// <summary>
        /// 未到投放时间
        /// </summary>
        [AttachBinderData("未到投放时间")]
        STATUS_READY,

        /// <summary>
        /// 投放中
        /// </summary>
        [AttachBinderData("投放中")]
        STATUS_ACTIVE,

        /// <summary>
        /// 投放结束
        /// </summary>
        [AttachBinderData("投放结束")]
        STATUS_STOP,

        /// <summary>
        /// 准备中
        /// </summary>
        [AttachBinderData("准备中")]
        STATUS_PREPARE,

        /// <summary>
        /// 已删除
        /// </summary>
        [AttachBinderData("已删除")]
        STATUS_DELETED,

        /// <summary>
        /// 广告被暂停（账户资金被冻结）
        /// </summary>
        [AttachBinderData("广告被暂停（账户资金被冻结）")]
        STATUS_ACTIVE_ACCOUNT_FROZEN,

        /// <summary>
        /// 广告被暂停（账户余额不足）
        /// </summary>
        [AttachBinderData("广告被暂停（账户余额不足）")]
        STATUS_ACTIVE_ACCOUNT_EMPTY,

        /// <summary>
        /// 广告被暂停（账户达日限额）
        /// </summary>
        [AttachBinderData("广告被暂停（账户达日限额）")]
        STATUS_ACTIVE_ACCOUNT_LIMIT,

        /// <summary>
        /// 广告被暂停（推广计划达日限额）
        /// </summary>
        [AttachBinderData("广告被暂停（推广计划达日限额）")]
        STATUS_ACTIVE_CAMPAIGN_LIMIT,

        /// <summary>
        /// 广告被暂停（推广计划暂停）
        /// </summary>
        [AttachBinderData("广告被暂停（推广计划暂停）")]
        STATUS_ACTIVE_CAMPAIGN_SUSPEND,

        /// <summary>
        /// 部分待投放
        /// </summary>
        [AttachBinderData("部分待投放")]
        STATUS_PART_READY,

        /// <summary>
        /// 部分投放中
        /// </summary>
        [AttachBinderData("部分投放中")]
        STATUS_PART_ACTIVE
    }
}
