namespace Prilarix.Baidu.Feed.Client.Common
{
    using System;

    /// <summary>
    /// Written from its caller (013 GroupControl, which logs its grid set-up failures through
    /// LogContext.Error): hands on to the client's logger (Logs.Log).
    /// </summary>
    internal static class LogContext
    {
        internal static void Error(string message, Exception ex)
        {
            Logs.Log.Error(message, ex);
        }
    }
}
