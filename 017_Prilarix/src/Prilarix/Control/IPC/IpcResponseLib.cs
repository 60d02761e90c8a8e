namespace Prilarix.Control.IPC
{
    /// <summary>
    /// The fixed responses of the pipe stack. The codes cross the process boundary, so they are the
    /// ones the Prilarix.IPC stack answers with: 1 is the generic system error, 10 to 18 come from
    /// the server side, 100 to 107 from the client side. Each read builds a new instance.
    /// </summary>
    public class IpcResponseLib
    {
        /// <summary>
        /// Named System, so inside IpcResponseLib framework types need global::System.
        /// </summary>
        public class System
        {
            public static IpcResponse Error { get { return new IpcResponse(EIpcStatus.Failure, 1, "未知系统错误"); } }
        }

        public class Server
        {
            public static IpcResponse NoResponse { get { return new IpcResponse(EIpcStatus.Success, 0, "没有响应"); } }
            public static IpcResponse NotStart { get { return new IpcResponse(EIpcStatus.Failure, 10, "服务没有启动"); } }
            public static IpcResponse ClientNonExist { get { return new IpcResponse(EIpcStatus.Failure, 11, "客户端不存在"); } }
            public static IpcResponse SendDataIsNull { get { return new IpcResponse(EIpcStatus.Failure, 12, "发送数据为空"); } }
            public static IpcResponse SendMsgFail { get { return new IpcResponse(EIpcStatus.Failure, 13, "发送数据失败"); } }
            public static IpcResponse ResponseTimeout { get { return new IpcResponse(EIpcStatus.Failure, 14, "响应超时"); } }
            public static IpcResponse ResponseDataIsNull { get { return new IpcResponse(EIpcStatus.Failure, 15, "响应数据为空"); } }
            public static IpcResponse ResponseDataIllegal { get { return new IpcResponse(EIpcStatus.Failure, 16, "响应数据格式错误"); } }
        }

        public class Client
        {
            public static IpcResponse NoResponse { get { return new IpcResponse(EIpcStatus.Success, 0, "没有响应"); } }
            public static IpcResponse NotConnect { get { return new IpcResponse(EIpcStatus.Failure, 100, "客户端没有连接"); } }
            public static IpcResponse SendMsgFail { get { return new IpcResponse(EIpcStatus.Failure, 102, "发送数据失败"); } }
            public static IpcResponse ResponseTimeout { get { return new IpcResponse(EIpcStatus.Failure, 103, "响应超时"); } }
            public static IpcResponse ResponseDataIsNull { get { return new IpcResponse(EIpcStatus.Failure, 104, "响应数据为空"); } }
            public static IpcResponse ResponseDataIllegal { get { return new IpcResponse(EIpcStatus.Failure, 105, "响应数据格式错误"); } }
            public static IpcResponse RecvDataIllegal { get { return new IpcResponse(EIpcStatus.Failure, 106, "接收数据格式错误"); } }
            public static IpcResponse RecvDataIsNull { get { return new IpcResponse(EIpcStatus.Failure, 107, "接收数据为空"); } }
        }
    }
}
