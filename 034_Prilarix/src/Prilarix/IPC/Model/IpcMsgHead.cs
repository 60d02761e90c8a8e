using System;
using Prilarix.IPC.Enums;
using Prilarix.IPC.Helpers;
using ProtoBuf;

namespace Prilarix.IPC.Model
{
    /// <summary>
    /// IPC消息头部
    /// </summary>
    [Serializable] 
    [ProtoContract]
    public class IpcMsgHead
    {
        /// <summary>
        /// 客户端或服务端的进程id
        /// </summary>
        [ProtoMember(1)]
        public int Pid { get; set; }

        /// <summary>
        /// IPC消息的唯一标识
        /// </summary>
        [ProtoMember(2)]
        public long Rid { get; set; }

        /// <summary>
        /// IPC协议类型
        /// </summary>
        [ProtoMember(3)]
        public EPipeProtocol P { get; set; }

        /// <summary>
        /// IPC消息类型
        /// </summary>
        [ProtoMember(4)]
        public EIpcMsgType T { get; set; }

        /// <summary>
        /// 当处于应答模式时，远程IPC消息所使用的协议类型。
        /// </summary>
        [ProtoMember(5)]
        public EPipeProtocol RP { get; set; }

        /// <summary>
        /// IPC应答时，请求方的类型
        /// </summary>
        [ProtoMember(6)]
        public string RT { get; set; }
    }
}
