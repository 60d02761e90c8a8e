using System;
using System.Runtime.CompilerServices;
using QuaveNor.Model;

namespace QuaveNor.Feed.Kuaishou
{
    /// <summary>
    /// Wires this connector into the shared ConfigEvents hooks (022's DataManager.Init calls it before it
    /// subscribes): a report-timestamp reset raised for any account reaches the Kuaishou report subscribers,
    /// as the Lanmenia feed's SdkManager does. Call Init once; the handler is appended with +=.
    /// </summary>
    public class SdkManager
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Init()
        {
            ConfigEvents.ResetUpdateTimeStampEvent += new Action<Auth, EReportType>(Report.ResetUpdateTimeStamp);
        }
    }
}
