using Prilarix.Common;

namespace QuaveNor.Tencent.Api
{
    /// <summary>
    /// 广告系统状态
    /// </summary>
    public enum ESystemStatus
    {
        /// <summary>
        /// 有效
        /// </summary>
        [AttachBinderData("有效")]
        AD_GROUP_STATUS_NORMAL,

        /// <summary>
        /// 待审核
        /// </summary>
        [AttachBinderData("待审核")]
        AD_GROUP_STATUS_PENDING,

        /// <summary>
        /// 审核不通过
        /// </summary>
        [AttachBinderData("审核不通过")]
        AD_GROUP_STATUS_DENIED,

        /// <summary>
        /// 封停
        /// </summary>
        [AttachBinderData("封停")]
        AD_GROUP_STATUS_FROZEN,

        /// <summary>
        /// 部分审核中
        /// </summary>
        [AttachBinderData("部分审核中")]
        AD_GROUP_STATUS_PARTIALLY_PENDING,

        /// <summary>
        /// 部分有效
        /// </summary>
        [AttachBinderData("部分有效")]
        AD_GROUP_STATUS_PARTIALLY_NORMAL,

        /// <summary>
        /// 准备中（渠道包在审核中）
        /// </summary>
        [AttachBinderData("准备中（渠道包在审核中）")]
        AD_GROUP_STATUS_PREPARE,

        /// <summary>
        /// 已删除
        /// </summary>
        [AttachBinderData("已删除")]
        AD_GROUP_STATUS_DELETED,

        /// <summary>
        /// 失效（渠道包审核不通过，请更新渠道包)
        /// </summary>
        [AttachBinderData("失效（渠道包审核不通过，请更新渠道包)")]
        AD_GROUP_STATUS_INVALID
    }
}
