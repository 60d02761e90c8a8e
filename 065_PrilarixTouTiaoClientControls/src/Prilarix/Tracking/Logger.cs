// Written because LiveRoomReportControl logs through Prilarix.Tracking.Logger.V4.LogError, which the
// parts lack: it hands on to the TouTiao client log (Prilarix.TouTiao.Log, over 064's PubGlobal.Log).
using System;

namespace Prilarix.Tracking
{
    public static class Logger
    {
        public static class V4
        {
            public static void LogError(string message, Exception ex)
            {
                Prilarix.TouTiao.Log.Error(message, ex);
            }
        }
    }
}
