/*
 * Contract for the client end of a pipe link. The client names its own pipe and the server's,
 * connects, sends IpcMsgPackage messages, and reports handshake success, disconnection and
 * incoming server messages through events.
 */
using System;
using System.IO.Pipes;
using System.Security.Principal;
using Prilarix.IPC.Enums;
using Prilarix.IPC.Model;
using log4net;
using Newtonsoft.Json;

namespace Prilarix.IPC
{
    public interface IPipeClient
    {
        #region 属性

        string ClientPipeName { get; set; }
        string ServerPipeName { get; set; }

        #endregion

        #region 事件

        // 管道握手成功回调（客户端管道）
        event Action<string> HandshakeSuccessEvent;
        // 客户端的管道连接已断开
        event Action DisconnectEvent;
        // 收到服务端响应消息
        event Action<IpcMsgPackage> ReceiveMsgEvent;

        #endregion

        #region 方法

        bool SendMsg(IpcMsgPackage aMsg);

        /// <summary>
        /// A caller that omits aTimeout passes -1 to the implementation.
        /// </summary>
        bool Connect(int aTimeout = -1);
        bool IsConnected();
        void Close();

        #endregion
    }
}
