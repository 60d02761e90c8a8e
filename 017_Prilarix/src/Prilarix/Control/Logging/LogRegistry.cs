namespace Prilarix.Control.Logging
{
    /// <summary>
    /// What the Prilarix.Control code names as Logging.LogRegistry (inside Prilarix.Control that
    /// name binds here): the same loggers as the library's global Logging.LogRegistry.
    /// </summary>
    internal class LogRegistry
    {
        internal static log4net.ILog Control => global::Logging.LogRegistry.Control;

        internal static log4net.ILog SecondaryLog => global::Logging.LogRegistry.SecondaryLog;

        internal static log4net.ILog TertiaryLog => global::Logging.LogRegistry.TertiaryLog;
    }
}

namespace Prilarix.Control.Logging
{
    /// <summary>
    /// What the Prilarix.Control code names as Logging.Diagnostics2: the global one.
    /// </summary>
    internal static class Diagnostics2
    {
        internal static log4net.ILog AppLog => global::Logging.Diagnostics2.AppLog;
    }
}
