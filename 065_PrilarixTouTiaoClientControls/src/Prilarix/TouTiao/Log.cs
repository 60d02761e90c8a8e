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

        public static void Error(string message, Exception ex)
        {
            Logger.Error(message, ex);
        }
    }
}
