using Prilarix.Common;

namespace QuaveNor.Tencent.Api
{
    /// <summary>
    /// 落地页发布状态
    /// </summary>
    public enum EPagePublishStatus
    {
        /// <summary>
        /// 草稿状态，未发布
        /// </summary>
        [AttachBinderData("草稿状态，未发布")]
        LANDING_PAGE_STATUS_UNPUBLISH = 0,

        /// <summary>
        /// 已发布
        /// </summary>
        [AttachBinderData("已发布")]
        LANDING_PAGE_STATUS_PUBLISHED = 1,

        /// <summary>
        /// 巡查下线
        /// </summary>
        [AttachBinderData("巡查下线")]
        LANDING_PAGE_STATUS_OFFLINE = 2,

        /// <summary>
        /// 落地页删除中
        /// </summary>
        [AttachBinderData("落地页删除中")]
        LANDING_PAGE_STATUS_DELETING = 3,

        /// <summary>
        /// 落地页已删除
        /// </summary>
        [AttachBinderData("落地页已删除")]
        LANDING_PAGE_STATUS_DELETED = 4,
    }
}
