namespace Prilarix.IPC
{
    /// <summary>
    /// Texts the request helpers log and return when a request throws.
    /// </summary>
    public static class MapException
    {
        public const string IpcError = "IPC Request Exception:";
        public const string UnknownException = "系统错误";
    }
}
