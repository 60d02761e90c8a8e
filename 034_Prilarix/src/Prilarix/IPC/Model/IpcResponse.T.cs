/*
 * Response model for IPC calls that protobuf-net serializes with fields numbered 1 to 4: a raw
 * byte Body plus a status, a numeric code and a description. IpcResponseLib groups ready-made
 * responses of the non-generic IpcResponse type by the side that produces them. System uses code
 * 1, Server uses codes 10 to 18 and Client uses codes 100 to 107. In both groups, NoResponse is
 * the one Success entry and has code 0. Each property getter builds a new instance on every
 * access, so a caller that sets Body or changes a field on one result never alters another
 * caller's result.
 */
using System;
using ProtoBuf;

namespace Prilarix.IPC.Model
{
    /// <summary>
    /// 响应Model
    /// </summary>
    [Serializable]
    [ProtoContract]
    public class IpcResponse<T>
    {
        /// <summary>
        /// Empty constructor that gives a serializer an instance whose members it then fills from
        /// the wire.
        /// </summary>
        public IpcResponse()
        {
        }

        /// <summary>
        /// Sets status, code and description; Body stays null until the caller assigns it.
        /// </summary>
        public IpcResponse(EIpcStatus aIpcStatus, int aCode, string aDesc)
        {
            Status = aIpcStatus;
            Code = aCode;
            Desc = aDesc;
        }

        /// <summary>
        /// 消息体
        /// </summary>
        [ProtoMember(1)]
        public byte[] Body { get; set; }

        /// <summary>
        /// 处理结果
        /// </summary>
        [ProtoMember(2)]
        public EIpcStatus Status { get; set; }

        /// <summary>
        /// 错误码
        /// </summary>
        [ProtoMember(3)]
        public int Code { get; set; }

        /// <summary>
        /// 描述
        /// </summary>
        [ProtoMember(4)]
        public string Desc { get; set; }
    }

    public class IpcResponseLib
    {
        public class System
        {
            /// <summary>
            /// Generic failure, code 1, for errors that fit no Server or Client entry.
            /// </summary>
            public static IpcResponse Error { get { return new IpcResponse(EIpcStatus.Failure, 1, "未知系统错误"); } }
        }

        public class Server
        {
            /// <summary>
            /// Reported as Success with code 0 even though no reply arrived, so checking Status
            /// alone cannot tell it from a real reply.
            /// </summary>
            public static IpcResponse NoResponse { get { return new IpcResponse(EIpcStatus.Success, 0, "没有响应"); } }

            /// <summary>
            /// Server codes run from 10 to 18 without gaps, one per distinct failure point on the
            /// server side.
            /// </summary>
            public static IpcResponse NotStart { get { return new IpcResponse(EIpcStatus.Failure, 10, "服务没有启动"); } }

            public static IpcResponse ClientNonExist { get { return new IpcResponse(EIpcStatus.Failure, 11, "客户端不存在"); } }

            public static IpcResponse SendDataIsNull { get { return new IpcResponse(EIpcStatus.Failure, 12, "发送数据为空"); } }

            public static IpcResponse SendMsgFail { get { return new IpcResponse(EIpcStatus.Failure, 13, "发送数据失败"); } }

            public static IpcResponse ResponseTimeout { get { return new IpcResponse(EIpcStatus.Failure, 14, "响应超时"); } }

            public static IpcResponse ResponseDataIsNull { get { return new IpcResponse(EIpcStatus.Failure, 15, "响应数据为空"); } }

            public static IpcResponse ResponseDataIllegal { get { return new IpcResponse(EIpcStatus.Failure, 16, "响应数据格式错误"); } }

            public static IpcResponse RecvDataIllegal { get { return new IpcResponse(EIpcStatus.Failure, 17, "接收数据格式错误"); } }

            public static IpcResponse RecvDataIsNull { get { return new IpcResponse(EIpcStatus.Failure, 18, "接收数据为空"); } }
        }

        public class Client
        {
            /// <summary>
            /// The client-side mirror of the Server group, with codes offset into the 100 range so
            /// the two sides never share a code.
            /// </summary>
            public static IpcResponse NoResponse { get { return new IpcResponse(EIpcStatus.Success, 0, "没有响应"); } }

            public static IpcResponse NotConnect { get { return new IpcResponse(EIpcStatus.Failure, 100, "客户端没有连接"); } }

            public static IpcResponse SendDataIsNull { get { return new IpcResponse(EIpcStatus.Failure, 101, "发送数据为空"); } }

            public static IpcResponse SendMsgFail { get { return new IpcResponse(EIpcStatus.Failure, 102, "发送数据失败"); } }

            public static IpcResponse ResponseTimeout { get { return new IpcResponse(EIpcStatus.Failure, 103, "响应超时"); } }

            public static IpcResponse ResponseDataIsNull { get { return new IpcResponse(EIpcStatus.Failure, 104, "响应数据为空"); } }

            public static IpcResponse ResponseDataIllegal { get { return new IpcResponse(EIpcStatus.Failure, 105, "响应数据格式错误"); } }

            public static IpcResponse RecvDataIllegal { get { return new IpcResponse(EIpcStatus.Failure, 106, "接收数据格式错误"); } }

            /// <summary>
            /// The highest code in use is 107; a new Client entry needs a code not already taken.
            /// </summary>
            public static IpcResponse RecvDataIsNull { get { return new IpcResponse(EIpcStatus.Failure, 107, "接收数据为空"); } }
        }
    }
}
