using System;

namespace Prilarix.TouTiao.Client.Controls
{
    /// <summary>
    /// The log SmartAddIdeaTagList writes its caught errors to (FrameworkLogger.Error), which no part holds:
    /// it hands on to the client's TouTiao log.
    /// </summary>
    public static class FrameworkLogger
    {
        public static void Error(string message, Exception ex)
        {
            Prilarix.TouTiao.Log.Error(message, ex);
        }
    }
}
