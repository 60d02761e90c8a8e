using System;

namespace Prilarix.IPC
{
    /// <summary>
    /// Success is 0, so a default-initialised status reads as success.
    /// </summary>
    [Serializable]
    public enum EIpcStatus
    {
        /// <summary>
        /// 成功
        /// </summary>
        Success,
        /// <summary>
        /// 失败
        /// </summary>
        Failure,
    }
}
