namespace Prilarix.Baidu.Feed.Client
{
    /// <summary>
    /// Written from its caller (ModuleSmartImport logs its failures to LogService.TextLogger): the
    /// client's log.
    /// </summary>
    internal static class LogService
    {
        internal static log4net.ILog TextLogger => Log.Create();

        // ModuleObjectLink's form.
        internal static void Error(string message, System.Exception ex) => Log.Error(message, ex);
    }
}
