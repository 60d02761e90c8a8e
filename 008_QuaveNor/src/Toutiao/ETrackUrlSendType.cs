using Prilarix.Common;

namespace QuaveNor.Toutiao
{
    /// <summary>
    /// 第三方监测选项
    /// 与API可能差别
    /// </summary>
    public enum ETrackUrlSendType
    {
        /// <summary>
        /// 服务器端上传
        /// </summary>
        [AttachBinderDataAttribute("服务器端上传")]
        SERVER_SEND = 0,
        /// <summary>
        /// 客户端上传
        /// </summary>
        [AttachBinderDataAttribute("客户端上传")]
        CLIENT_SEND = 1
    };
}
