using System;
using System.IO.Pipes;
using System.Security.Principal;
using Newtonsoft.Json;
using Prilarix.IPC.Model;
using Prilarix.IPC.Enums;
using Prilarix.IPC;
using log4net;

namespace Prilarix.IPC
{
    /// <summary>
    /// Server side of the pipe transport: connections are keyed by the pipe name string carried in
    /// the events and passed back to SendMsg and Close.
    /// </summary>
    public interface IPipeServer
    {
        #region 事件：客户端 -> 服务端

        /// <summary>
        /// 客户端连接到服务器
        /// </summary>
        event Action<string> ConnectedEvent;
        /// <summary>
        /// 客户端断开和服务器的连接
        /// </summary>
        event Action<string> DisconnectEvent;
        /// <summary>
        /// 收到请求
        /// </summary>
        event Action<string, IpcMsgPackage> ReceiveMsgEvent;

        #endregion

        #region 方法

        /// <summary>
        /// 启动管道服务
        /// </summary>
        /// <returns></returns>
        bool Start();
        /// <summary>
        /// 停止管道服务
        /// </summary>
        /// <returns></returns>
        bool Stop();
        /// <summary>
        /// 管道服务是否在运行
        /// </summary>
        /// <returns></returns>
        bool IsStarted();

        /**
         * @see "发送消息给客户端(需要指定客户端唯一表示符，无响应方法)"
         */
        bool SendMsg(string aConnPipeName, IpcMsgPackage aMsg);
        /**
         * @see "广播给所有客户端(无响应方法)"
         */
        bool Broadcast(IpcMsgPackage aMsg);

        /**
         * @see "关闭管道会话通道"
         */
        bool Close(string aConnPipeName);

        #endregion
    }
}
