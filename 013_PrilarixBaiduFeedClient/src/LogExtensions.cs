namespace Prilarix.Baidu.Feed.Client
{
    using System;

    /// <summary>
    /// Written from its caller (013 SmartCreate/SmartCreateWindow, which logs as this.LogError(name, ex)):
    /// writes the error to the log of the calling object's type.
    /// </summary>
    internal static class LogExtensions
    {
        internal static void LogError(this object source, string message, Exception ex)
        {
            log4net.LogManager.GetLogger(source.GetType()).Error(message, ex);
        }
    }
}
