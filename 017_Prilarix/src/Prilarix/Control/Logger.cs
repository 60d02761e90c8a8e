namespace Prilarix.Control
{
    /// <summary>
    /// The control library's logger as the controls name it (Logger.Control): the library's
    /// Logging.LogRegistry.Control.
    /// </summary>
    internal class Logger
    {
        internal static log4net.ILog Control => global::Logging.LogRegistry.Control;

        // Logger.Err (033 SetTrackUrl): the same log.
        internal static log4net.ILog Err => Control;
        // The form 065 BatchAddGroup logs its caught errors through (Logger.Error): the same log.
        internal static void Error(object message, System.Exception ex) { Control.Error(message, ex); }
    }
}
