namespace Logging
{
    /// <summary>
    /// The application log the controls write through Diagnostics2.AppLog: the library's control
    /// log.
    /// </summary>
    internal static class Diagnostics2
    {
        internal static log4net.ILog AppLog => LogRegistry.Control;
    }
}
