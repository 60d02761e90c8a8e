/*
 * Defines the header of an IPC message as a protobuf contract. It records which process sent the
 * message (Pid), which request it belongs to (Rid), the message's protocol and type, and how the
 * receiver should reply (RP and RT). Each property is a plain get/set over a private field.
 */
using ProtoBuf;

namespace Prilarix.Control.IPC
{
    /// <summary>
    /// 消息头（pipe，请求端进程标识Pid）
    /// 1）pipe通过ReplyProtocol标识请求消息类型；
    /// 2）pipe通过ReplyTo提供请求命令；
    /// 3）Pid标识管道请求端；
    /// 4）Rid标识请求命令；
    /// </summary>
    [ProtoContract]
    [System.Serializable]
    public class IpcMsgHead
    {
        /// <summary>
        /// The ProtoMember numbers 1 to 6 on the properties are the wire field tags. Renaming a
        /// property keeps the encoding, but changing or reusing a number breaks messages exchanged
        /// with peers that use the current numbering.
        /// </summary>
        private int pid;
        /// <summary>
        /// 管道请求端Id
        /// </summary>
        [ProtoMember(1)]
        public int Pid
        {
            get
            {
                return pid;
            }
            set
            {
                pid = value;
            }
        }

        /// <summary>
        /// Request id as a 64-bit value; combined with Pid it identifies one request from one
        /// process.
        /// </summary>
        private long rid;

        /// <summary>
        /// 管道请求端请求命令Id
        /// </summary>
        [ProtoMember(2)]
        public long Rid
        {
            get
            {
                return rid;
            }
            set
            {
                rid = value;
            }
        }

        private EPipeProtocol protocol;

        /// <summary>
        /// 消息标识
        /// </summary>
        [ProtoMember(3)]
        public EPipeProtocol P
        {
            get
            {
                return protocol;
            }
            set
            {
                protocol = value;
            }
        }

        /// <summary>
        /// T is the message-type enum, separate from P, which holds the pipe protocol value.
        /// </summary>
        private EIpcMsgType messageType;

        /// <summary>
        /// IPC消息类型
        /// </summary>
        [ProtoMember(4)]
        public EIpcMsgType T
        {
            get
            {
                return messageType;
            }
            set
            {
                messageType = value;
            }
        }

        /// <summary>
        /// Together with RT (reply to) this tells the receiver how to answer the request.
        /// </summary>
        private EPipeProtocol replyProtocol;

        /// <summary>
        /// 反馈消息标识
        /// </summary>
        [ProtoMember(5)]
        public EPipeProtocol RP
        {
            get
            {
                return replyProtocol;
            }
            set
            {
                replyProtocol = value;
            }
        }
        private string replyTo;

        /// <summary>
        /// 反馈命令
        /// </summary>
        [ProtoMember(6)]
        public string RT
        {
            get
            {
                return replyTo;
            }
            set
            {
                replyTo = value;
            }
        }
    }
}
