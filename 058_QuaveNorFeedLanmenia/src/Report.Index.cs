/*
 * Forwards report-index reads, writes and timestamp resets to whichever handlers subscribed the
 * static events. Without a subscriber, GetReportIndex gives null, SetReportIndex gives 0 and the
 * reset does nothing.
 */
using System;
using QuaveNor.Model;
namespace QuaveNor.Feed.Lanmenia
{
    public partial class Report
    {
        public static event Func<Auth, EReportType, ReportIndex> GetReportIndexEvent;
        public static ReportIndex GetReportIndex(Auth auth, EReportType data)
        {
            return GetReportIndexEvent?.Invoke(auth, data);
        }

        public static event Func<Auth, EReportType, DateTime, DateTime, DateTime?, int> SetReportIndexEvent;
        public static int SetReportIndex(Auth auth, EReportType data, DateTime sDate, DateTime eDate, DateTime? cDate)
        {
            // With several subscribers, only the last handler's return value comes back.
            return SetReportIndexEvent?.Invoke(auth, data, sDate, eDate, cDate) ?? 0;
        }

        public static event Action<Auth, EReportType> ResetUpdateTimeStampEvent;
        public static void ResetUpdateTimeStamp(Auth auth, EReportType data)
        {
            ResetUpdateTimeStampEvent?.Invoke(auth, data);
        }
    }
}
