/*
 * Non-generic response model with the same four protobuf fields (Body, Status, Code, Desc) in the
 * same order as the generic form. IpcResponseLib returns this type.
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
    public class IpcResponse
    {
        public IpcResponse()
        {
        }

        /// <summary>
        /// Fills status, code and description and leaves Body null.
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
}
