using Prilarix.Control.IPC.Client;
using System;

namespace Prilarix.Control.IPC
{
    public partial class IpcClient
    {
        /// <summary>
        /// 客户端连接成功事件
        /// </summary>
        public static Action ConnectedEvent;

        /// <summary>
        /// 客户端断开连接事件
        /// </summary>
        public static Action DisconnectedEvent;

        /// <summary>
        /// 接收到消息事件
        /// </summary>
        public static IpcRecv RecvEvent = new IpcRecv();

        /// <summary>
        /// Ipc 请求
        /// </summary>
        public static IpcClientRequest Request = new IpcClientRequest();
    }
}
