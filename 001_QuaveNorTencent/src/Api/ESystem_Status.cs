using Prilarix.Common;

namespace QuaveNor.Tencent.Api
{
    /// <summary>
    /// 广告创意系统状态
    /// </summary>
    public enum ESystem_Status
    {
        /// <summary>
        /// 有效
        /// </summary>
        [AttachBinderData("有效")]
        AD_STATUS_NORMAL,

        /// <summary>
        /// 待审核
        /// </summary>
        [AttachBinderData("待审核")]
        AD_STATUS_PENDING,

        /// <summary>
        /// 审核不通过
        /// </summary>
        [AttachBinderData("审核不通过")]
        AD_STATUS_DENIED,

        /// <summary>
        /// 部分审核中
        /// </summary>
        [AttachBinderData("部分审核中")]
        AD_STATUS_PARTIALLY_PENDING,

        /// <summary>
        /// 部分有效
        /// </summary>
        [AttachBinderData("部分有效")]
        AD_STATUS_PARTIALLY_NORMAL,

        /// <summary>
        /// 准备中（当投放视频广告时，该状态代表视频转码中）
        /// </summary>
        [AttachBinderData("准备中（当投放视频广告时，该状态代表视频转码中）")]
        AD_STATUS_PREPARE,

        /// <summary>
        /// 已删除
        /// </summary>
        [AttachBinderData("已删除")]
        AD_STATUS_DELETED,

        /// <summary>
        /// 异常（当投放视频广告时，该状态代表视频转码失败）
        /// </summary>
        [AttachBinderData("异常（当投放视频广告时，该状态代表视频转码失败）")]
        AD_STATUS_INVALID,
    }
}
