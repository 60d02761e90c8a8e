using Prilarix.Common;

namespace QuaveNor.Tencent.Api
{
    /// <summary>
    /// 广告状态
    /// </summary>
    public enum EPause
    {
        /// <summary>
        /// 启用
        /// </summary>
        [AttachBinderData("启用")]
        AD_STATUS_NORMAL,

        /// <summary>
        /// 暂停
        /// </summary>
        [AttachBinderData("暂停")]
        AD_STATUS_SUSPEND,
    }
}
