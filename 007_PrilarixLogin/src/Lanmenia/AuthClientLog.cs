namespace AuthClient
{
    /// <summary>
    /// The log HuichuanAuthClient writes to, under the name it uses (Diagnostics2.AppLog.Logger),
    /// written from that caller: the application log of the controls (Logging.Diagnostics2.AppLog).
    /// </summary>
    internal static class Diagnostics2
    {
        internal static class AppLog
        {
            internal static log4net.ILog Logger => global::Logging.Diagnostics2.AppLog;
        }
    }
}
