namespace Prilarix.IPC.Model
{
    /// <summary>
    /// 客户端信息类
    /// </summary>
    public class IpcClientInfo
    {
        /// <summary>
        /// 软件唯一标识
        /// </summary>
        public string PipeName { get; set; }

        /// <summary>
        /// 客户端进程id
        /// </summary>
        public int Pid { get; set; }
    }
}
