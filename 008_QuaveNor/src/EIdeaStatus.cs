/*
 * Lists the delivery, review and filter states a creative can report, each tagged through
 * AttachBinderData with a Chinese text label. Values 0 to 21 run in unbroken order, and Draft
 * follows at 22 without a label.
 */
using Prilarix.Common;

namespace QuaveNor
{
    /// <summary>
    /// The underlying numbers are what a cast to or from int reads or writes, so renumbering or
    /// reordering members changes which state a stored number means.
    /// </summary>
    public enum EIdeaStatus
    {
        [AttachBinderData("投放中")]
        CREATIVE_STATUS_DELIVERY_OK = 0,
        [AttachBinderData("未到达投放时间")]
        CREATIVE_STATUS_NOT_START = 1,
        [AttachBinderData("不在投放时段")]
        CREATIVE_STATUS_NO_SCHEDULE = 2,
        [AttachBinderData("创意暂停")]
        CREATIVE_STATUS_DISABLE = 3,
        [AttachBinderData("已被广告组暂停")]
        CREATIVE_STATUS_CAMPAIGN_DISABLE = 4,
        [AttachBinderData("广告组超出预算")]
        CREATIVE_STATUS_CAMPAIGN_EXCEED = 5,
        [AttachBinderData("新建审核中")]
        CREATIVE_STATUS_AUDIT = 6,
        [AttachBinderData("修改审核中")]
        CREATIVE_STATUS_REAUDIT = 7,
        [AttachBinderData("已删除")]
        CREATIVE_STATUS_DELETE = 8,
        [AttachBinderData("已完成（投放达到结束时间）")]
        CREATIVE_STATUS_DONE = 9,
        [AttachBinderData("广告计划暂停")]
        CREATIVE_STATUS_AD_DISABLE = 10,
        [AttachBinderData("审核不通过")]
        CREATIVE_STATUS_AUDIT_DENY = 11,
        [AttachBinderData("账户余额不足")]
        CREATIVE_STATUS_BALANCE_EXCEED = 12,
        [AttachBinderData("超出预算")]
        CREATIVE_STATUS_BUDGET_EXCEED = 13,
        [AttachBinderData("数据错误（数据错误时返回，极少出现）")]
        CREATIVE_STATUS_DATA_ERROR = 14,
        [AttachBinderData("预上线")]
        CREATIVE_STATUS_PRE_ONLINE = 15,
        [AttachBinderData("广告计划新建审核中")]
        CREATIVE_STATUS_AD_AUDIT = 16,
        [AttachBinderData("广告计划修改审核中")]
        CREATIVE_STATUS_AD_REAUDIT = 17,
        [AttachBinderData("广告计划审核不通过")]
        CREATIVE_STATUS_AD_AUDIT_DENY = 18,
        /// <summary>
        /// Values 19 and 20 are filter choices covering other states rather than one creative's own
        /// state; 19 includes deleted creatives, 20 excludes them and is labelled the default
        /// filter.
        /// </summary>
        [AttachBinderData("所有包含已删除")]
        CREATIVE_STATUS_ALL = 19,
        [AttachBinderData("所有不包含已删除（状态过滤默认值）")]
        CREATIVE_STATUS_NOT_DELETE = 20,
        [AttachBinderData("超出账户日预算")]
        CREATIVE_STATUS_ADVERTISER_BUDGET_EXCEED = 21,
        // A creative not yet submitted (025 DataMethods.PlanIdeaEdit stores an idea with no status as Draft).
        Draft = 22,
    }
}
