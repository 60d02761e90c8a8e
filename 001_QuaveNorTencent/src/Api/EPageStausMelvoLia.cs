using Prilarix.Common;

namespace QuaveNor.Tencent.Api
{
    /// <summary>
    /// 落地页审核状态, XJ 等作广告系统使用的是新的页面状态enum
    /// </summary>
    public enum EPageStausMelvoLia
    {
        /// <summary>
        /// 编辑中
        /// </summary>
        [AttachBinderData("编辑中")]
        LANDING_PAGE_STATUS_EDITING = 0,

        /// <summary>
        /// 待审核
        /// </summary>
        [AttachBinderData("待审核")]
        LANDING_PAGE_STATUS_PENDING = 1,

        /// <summary>
        /// 审核通过
        /// </summary>
        [AttachBinderData("审核通过")]
        LANDING_PAGE_STATUS_APPROVED = 2,

        /// <summary>
        /// 审核不过
        /// </summary>
        [AttachBinderData("审核不过")]
        LANDING_PAGE_STATUS_REJECTED = 3,

        /// <summary>
        /// 操作版本已删除
        /// </summary>
        [AttachBinderData("操作版本已删除")]
        LANDING_PAGE_STATUS_DELETED = 4,
    }
}
