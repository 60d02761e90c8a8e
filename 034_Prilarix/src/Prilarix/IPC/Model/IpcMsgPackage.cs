using Prilarix.IPC.Helpers;



namespace Prilarix.IPC.Model
{
    /// <summary>
    /// IPC消息实体包类
    /// </summary>
    public partial class IpcMsgPackage
    {
        /// <summary>
        /// A new package always has a non-null Head, so callers can set header fields directly;
        /// Data stays null until assigned.
        /// </summary>
        public IpcMsgPackage()
        {
            Head = new IpcMsgHead();
        }

        /// <summary>
        /// 消息头部
        /// </summary>
        public IpcMsgHead Head { get; set; }

        /// <summary>
        /// 消息体
        /// </summary>
        public byte[] Data { get; set; }
    }
}
