// Written because the client's screens log through a LogHelper that the part lacks, under the names
// their catch blocks use (Error, Logger, Log, Instance, SingleInstance, instance): all are the one
// TouTiao client log (Prilarix.TouTiao.Log, over 064's PubGlobal.Log).
using System;
using log4net;

namespace Prilarix.TouTiao.Client
{
    /// <summary>
    /// 头条客户端日志
    /// </summary>
    internal static class LogHelper
    {
        internal static ILog Logger => Prilarix.TouTiao.Log.Logger;
        internal static ILog Log => Logger;
        internal static ILog Instance => Logger;
        internal static ILog SingleInstance => Logger;
        internal static ILog instance => Logger;

        internal static void Error(string message, Exception ex)
        {
            Logger.Error(message, ex);
        }
    }
}
