namespace WebAuthClient
{
    /// <summary>
    /// The logs AuthRequests writes to, under the name it uses (Diagnostics2.Loggers.PrimaryLog),
    /// written from that caller: 037's login log (Logging.Loggers).
    /// </summary>
    internal static class Diagnostics2
    {
        internal static class Loggers
        {
            internal static log4net.ILog PrimaryLog => global::Logging.Loggers.PrimaryLog;
        }
    }
}
