/*
 * Lists ad plan delivery statuses from 0 to 15, each tagged with an AttachBinderData label. The 0
 * member is AD_STATUS_DELIVERY_OK, so a field that is never assigned reads as delivering.
 */
using Prilarix.Common;

namespace QuaveNor
{
    public enum EGroupPutInType
    {
        [AttachBinderData("投放中")]
        AD_STATUS_DELIVERY_OK = 0,
        [AttachBinderData("计划暂停")]
        AD_STATUS_DISABLE = 1,
        [AttachBinderData("新建审核中")]
        AD_STATUS_AUDIT = 2,
        [AttachBinderData("修改审核中")]
        AD_STATUS_REAUDIT = 3,
        [AttachBinderData("已完成（投放达到结束时间）")]
        AD_STATUS_DONE = 4,
        [AttachBinderData("计划新建")]
        AD_STATUS_CREATE = 5,
        [AttachBinderData("审核不通过")]
        AD_STATUS_AUDIT_DENY = 6,
        [AttachBinderData("账户余额不足")]
        AD_STATUS_BALANCE_EXCEED = 7,
        [AttachBinderData("超出预算")]
        AD_STATUS_BUDGET_EXCEED = 8,
        [AttachBinderData("未到达投放时间")]
        AD_STATUS_NOT_START = 9,
        [AttachBinderData("不在投放时段")]
        AD_STATUS_NO_SCHEDULE = 10,
        [AttachBinderData("已被广告组暂停")]
        AD_STATUS_CAMPAIGN_DISABLE = 11,
        [AttachBinderData("广告组超出预算")]
        AD_STATUS_CAMPAIGN_EXCEED = 12,
        [AttachBinderData("已删除")]
        AD_STATUS_DELETE = 13,
        /// <summary>
        /// Values 14 and 15 are query filters, not the state of a single plan. 14 includes deleted
        /// plans, while 15 excludes them and is marked by its label as the default filter.
        /// </summary>
        [AttachBinderData("所有包含已删除")]
        AD_STATUS_ALL = 14,
        [AttachBinderData("所有不包含已删除（状态过滤默认值）")]
        AD_STATUS_NOT_DELETE = 15,
    }
}
