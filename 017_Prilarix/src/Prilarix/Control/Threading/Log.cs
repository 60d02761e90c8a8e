namespace Prilarix.Control.Threading
{
    /// <summary>
    /// The error log of the threading helpers and their messages.
    /// </summary>
    internal static class Log
    {
        internal static log4net.ILog ErrorLog => global::Logging.LogRegistry.SecondaryLog;

        internal static class Msg
        {
            internal const string DispatcherFrame_Error = "DispatcherFrame error";
            internal const string Thread_Error = "Thread error";
        }
    }
}
