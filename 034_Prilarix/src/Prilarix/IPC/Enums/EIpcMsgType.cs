using System;

namespace Prilarix.IPC.Enums
{
    /// <summary>
    /// The ACK kinds are negative so they sit apart from the ordinary kinds counting up from Pulse
    /// at 0; Request is 1, RequestNoResponse 2, Response 3.
    /// </summary>
    [Serializable]
    public enum EIpcMsgType
    {
        /// <summary>
        /// 响应请求的回复方 -> 确保请求端的异步响应同步进行
        /// </summary>
        ACK_Request = -1,
        /// <summary>
        /// 请求的响应方 -> 确保响应端已收到请求包
        /// </summary>
        ACK_Response = -2,
        /// <summary>
        /// 心跳交互包
        /// </summary>
        Pulse = 0,
        /// <summary>
        /// 应答 -> 请求
        /// </summary>
        Request,
        /// <summary>
        /// 单向请求
        /// </summary>
        RequestNoResponse,
        /// <summary>
        /// 应答 -> 请求回复
        /// </summary>
        Response,
    }
}
