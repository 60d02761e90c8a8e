using System;

namespace Prilarix.Control.IPC
{
    /// <summary>
    /// Outcome of an IPC call as the request helpers of this namespace (BaseRequest, the Client and
    /// Server request classes) hand it back: status, code and description.
    /// </summary>
    [Serializable]
    public class IpcResult
    {
        public EIpcStatus Status { get; set; }
        public int Code { get; set; }
        public string Desc { get; set; }
    }

    /// <summary>
    /// Outcome of an IPC call that carries a reply body.
    /// </summary>
    [Serializable]
    public class IpcResult<T> : IpcResult
    {
        public T Body { get; set; }
    }
}
