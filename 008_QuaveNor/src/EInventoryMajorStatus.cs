/*
 * Lists project status reasons from 0 to 19, each tagged with an AttachBinderData label. Unlike
 * the other delivery status lists here, 0 is LACK_OF_POSTERIOR_DATA and the delivering state
 * DELIVERY_OK comes last at 19. As a result, an unset field does not read as delivering.
 */
using Prilarix.Common;

namespace QuaveNor
{
    public enum EInventoryMajorStatus
    {
        [AttachBinderData("后验数据缺失")]
        LACK_OF_POSTERIOR_DATA = 0,
        [AttachBinderData("代码bug状态")]
        INVALID_STATUS = 1,
        [AttachBinderData("初始化失败")]
        INIT_FAILED = 2,
        [AttachBinderData("账户日预算不足")]
        ADV_BUDGET_EXCEED = 3,
        [AttachBinderData("鲁班多商品所有商品被关停")]
        GROUP_GOODS_CLOSE = 4,
        [AttachBinderData("过了投放时间，投放停止")]
        OUT_OF_TIME = 5,
        [AttachBinderData("广告组已删除")]
        CAMPAIGNED_DELETED = 6,
        [AttachBinderData("创建广告组中")]
        CREATE_CAMPAIGN = 7,
        [AttachBinderData("素材不足")]
        OUT_OF_CREATIVE = 8,
        [AttachBinderData("天预算不足")]
        OUT_OF_DAILY_BUDGET = 9,
        [AttachBinderData("关闭状态")]
        DISABLE = 10,
        [AttachBinderData("不在投放时间段")]
        NO_SCHEDULE = 11,
        [AttachBinderData("系统错误,并正在重试")]
        RECOVERABLE_ERROR = 12,
        [AttachBinderData("不在当天投放时段")]
        OUT_OF_DAILY_TIME = 13,
        [AttachBinderData("创建中")]
        CREATING = 14,
        [AttachBinderData("系统错误")]
        SYSTEM_ERROR = 15,
        [AttachBinderData("审核失败，投放暂停")]
        AUDIT_FAILED = 16,
        [AttachBinderData("由外部操作")]
        CAMPAIGN_DISABLE = 17,
        /// <summary>
        /// This member name is lower case, unlike the rest. Enum.Parse without ignoreCase only
        /// matches the exact spelling open_api.
        /// </summary>
        [AttachBinderData("改变托管组状态")]
        open_api = 18,
        [AttachBinderData("投放中")]
        DELIVERY_OK = 19,
    }

}
