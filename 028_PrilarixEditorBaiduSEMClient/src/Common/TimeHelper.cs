using System;

namespace Prilarix.Editor.BaiduSEM.Client.Common
{
    /// <summary>
    /// The clock ImportJBK starts (TimeHelper.Init) before it copies a backup file: the time the
    /// import's work counts from. Written from its caller.
    /// </summary>
    internal static class TimeHelper
    {
        internal static DateTime StartTime { get; private set; }

        internal static void Init()
        {
            StartTime = DateTime.Now;
        }
    }
}
