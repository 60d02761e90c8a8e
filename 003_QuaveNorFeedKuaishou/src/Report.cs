using System;
using System.Runtime.CompilerServices;
using QuaveNor.Feed.Kuaishou.Model;
using QuaveNor.Model;
using AccountReport = QuaveNor.Feed.Kuaishou.Model.AccountReport;
using PlanReport = QuaveNor.Feed.Kuaishou.Model.PlanReport;
using GroupReport = QuaveNor.Feed.Kuaishou.Model.GroupReport;
using IdeaReport = QuaveNor.Feed.Kuaishou.Model.IdeaReport;

namespace QuaveNor.Feed.Kuaishou
{
    /// <summary>
    /// 报表: the report rows the downloads read (Download's SaveData and DownloadReportFile steps hand them
    /// to Account/Plan/Group/Idea/AdvIdea) go out to the subscribers that store them (022's DataManager),
    /// and the per-account report index is read and written through them. Written from its callers; each
    /// raise returns the handler's count, or 0 when nothing is subscribed (as Idea's and Video's raises).
    /// </summary>
    public class Report
    {
        public static event DataRoutedEventHandler<AccountReport> AccountEvent;
        public static event DataRoutedEventHandler<PlanReport> PlanEvent;
        public static event DataRoutedEventHandler<GroupReport> GroupEvent;
        public static event DataRoutedEventHandler<IdeaReport> IdeaEvent;
        public static event DataRoutedEventHandler<AdvIdeaReport> AdvIdeaEvent;

        /// <summary>
        /// The stored sync window of one report type; null when nothing is subscribed.
        /// </summary>
        public static event Func<Auth, EReportType, ReportIndex> GetReportIndexEvent;
        public static event Func<Auth, EReportType, DateTime, DateTime, DateTime?, int> SetReportIndexEvent;
        public static event Action<Auth, EReportType> ResetUpdateTimeStampEvent;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int Account(Auth auth, params AccountReport[] datas)
        {
            if (datas == null) return 0;
            return AccountEvent?.Invoke(auth, datas) ?? 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int Plan(Auth auth, params PlanReport[] datas)
        {
            if (datas == null) return 0;
            return PlanEvent?.Invoke(auth, datas) ?? 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int Group(Auth auth, params GroupReport[] datas)
        {
            if (datas == null) return 0;
            return GroupEvent?.Invoke(auth, datas) ?? 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int Idea(Auth auth, params IdeaReport[] datas)
        {
            if (datas == null) return 0;
            return IdeaEvent?.Invoke(auth, datas) ?? 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int AdvIdea(Auth auth, params AdvIdeaReport[] datas)
        {
            if (datas == null) return 0;
            return AdvIdeaEvent?.Invoke(auth, datas) ?? 0;
        }

        public static ReportIndex GetReportIndex(Auth auth, EReportType data)
        {
            return GetReportIndexEvent?.Invoke(auth, data);
        }

        public static int SetReportIndex(Auth auth, EReportType data, DateTime sDate, DateTime eDate, DateTime? cDate)
        {
            return SetReportIndexEvent?.Invoke(auth, data, sDate, eDate, cDate) ?? 0;
        }

        public static void ResetUpdateTimeStamp(Auth auth, EReportType data)
        {
            ResetUpdateTimeStampEvent?.Invoke(auth, data);
        }
    }
}
