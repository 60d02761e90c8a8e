// Written because the client's screens log through Prilarix.TouTiao.Log (Log.Logger.Error, Log.Error),
// which the parts lack: both hand on to the TouTiao log that 064 already keeps (PubGlobal.Log).
using System;
using log4net;

namespace Prilarix.TouTiao
{
    /// <summary>
    /// 头条客户端日志
    /// </summary>
    public static class Log
    {
        public static ILog Logger
        {
            get { return PubGlobal.Log; }
        }

        // The form ModuleDeliveryMode logs through (Log.I.Error): the same logger.
        public static ILog I
        {
            get { return Logger; }
        }

        // The form ModuleVideoSelector logs through (Log.m.Error): the same logger.
        public static ILog m
        {
            get { return Logger; }
        }

        public static void Error(string message, Exception ex)
        {
            Logger.Error(message, ex);
        }
    }
}

// The forms the copy screens and the sync lists log through (Client.Log.Error(ex),
// Client.Common.Log.Instance, Client.Common.Log.Error, HelperLog.Logger): the same TouTiao log. The two
// client classes carry every form of the log above, because they hide it in the namespaces below them.
namespace Prilarix.TouTiao.Client
{
    public class Log
    {
        public static ILog Logger => Prilarix.TouTiao.Log.Logger;

        public static ILog I => Logger;

        public static ILog m => Logger;

        public static ILog Instance => Logger;

        public static void Error(string message, Exception ex)
        {
            Logger.Error(message, ex);
        }

        public static void Error(Exception ex)
        {
            Logger.Error(ex);
        }

        // The form BatchAddPreviewItem logs a failed publish through (Log.Error(text)): the same logger.
        public static void Error(string message)
        {
            Logger.Error(message);
        }
    }
}

namespace Prilarix.TouTiao.Client
{
    // The form the target lists log through (LogHandle.AdLog.Error): the same TouTiao log.
    internal static class LogHandle
    {
        internal static ILog AdLog => Prilarix.TouTiao.Log.Logger;
    }
}

namespace Prilarix.TouTiao.Client.Common
{
    public class Log : Prilarix.TouTiao.Client.Log
    {
    }
}

namespace Prilarix.TouTiao.Sync.List
{
    internal static class HelperLog
    {
        internal static ILog Logger => Prilarix.TouTiao.Log.Logger;
    }
}

namespace Prilarix.TouTiao.Client.Controls
{
    // The form ModuleCopyNumIdea logs through (JwHelper.mylog.Error): the same TouTiao log.
    internal static class JwHelper
    {
        internal static ILog mylog => Prilarix.TouTiao.Log.Logger;
    }

    // The form BatchAddPreviewItemGridData logs through (Ioc.log.Error): the same TouTiao log.
    internal static class Ioc
    {
        internal static ILog log => Prilarix.TouTiao.Log.Logger;
    }
}
