// QianChuan SDK reports (QuaveNor.Feed.Qianchuan.Report and its report rows), which no part holds: written
// from their callers, the data layer (023 DataManager hooks the events, 023 DataMethods stores the rows),
// with only the members they use. The report download (008 QuaveNor.Qianchuan.Download) asks each level's
// daily rows of a date range: a call to the ad platform's web API, posted to Config.ApiHost through
// Tools.Request, whose rows are stored through the level's row event. The report-index calls hand on to the
// data layer through their events, as the HuiChuan SDK's Report does (058 Report.Index).
using System;
using QuaveNor.Model;

namespace QuaveNor.Feed.Qianchuan
{
    public static class Report
    {
        public static event Func<Auth, AccountReport[], int> AccountEvent;

        public static event Func<Auth, PlanReport[], int> PlanEvent;

        public static event Func<Auth, GroupReport[], int> GroupEvent;

        public static event Func<Auth, IdeaReport[], int> IdeaEvent;

        /// <summary>
        /// 账户、计划、广告组、创意报表 (a level's daily rows from startDate to endDate); the rows are
        /// stored through the level's event.
        /// </summary>
        public static ReturnArray<AccountReport> Account(long accountId, DateTime startDate, DateTime endDate)
        {
            return Tools.Store(Tools.Request<AccountReport>(accountId, "qianchuan/report/account/", Range(accountId, startDate, endDate)), accountId, AccountEvent);
        }

        public static ReturnArray<PlanReport> Plan(long accountId, DateTime startDate, DateTime endDate)
        {
            return Tools.Store(Tools.Request<PlanReport>(accountId, "qianchuan/report/plan/", Range(accountId, startDate, endDate)), accountId, PlanEvent);
        }

        public static ReturnArray<GroupReport> Group(long accountId, DateTime startDate, DateTime endDate)
        {
            return Tools.Store(Tools.Request<GroupReport>(accountId, "qianchuan/report/group/", Range(accountId, startDate, endDate)), accountId, GroupEvent);
        }

        public static ReturnArray<IdeaReport> Idea(long accountId, DateTime startDate, DateTime endDate)
        {
            return Tools.Store(Tools.Request<IdeaReport>(accountId, "qianchuan/report/idea/", Range(accountId, startDate, endDate)), accountId, IdeaEvent);
        }

        static object Range(long accountId, DateTime startDate, DateTime endDate)
        {
            return new { AccountId = accountId, StartDate = startDate.ToString("yyyy-MM-dd"), EndDate = endDate.ToString("yyyy-MM-dd") };
        }

        /// <summary>
        /// The stored fetched range of the report type (null when no handler or no range).
        /// </summary>
        public static event Func<Auth, EReportType, ReportIndex> GetReportIndexEvent;
        public static ReportIndex GetReportIndex(Auth auth, EReportType data)
        {
            return GetReportIndexEvent?.Invoke(auth, data);
        }

        /// <summary>
        /// Records the fetched range from sDate to eDate of the report type; 0 when no handler.
        /// </summary>
        public static event Func<Auth, EReportType, DateTime, DateTime, DateTime?, int> SetReportIndexEvent;
        public static int SetReportIndex(Auth auth, EReportType data, DateTime sDate, DateTime eDate, DateTime? cDate)
        {
            return SetReportIndexEvent?.Invoke(auth, data, sDate, eDate, cDate) ?? 0;
        }

        public static event Action<Auth, EReportType> ResetUpdateTimeStampEvent;
        public static void ResetUpdateTimeStamp(Auth auth, EReportType data)
        {
            ResetUpdateTimeStampEvent?.Invoke(auth, data);
        }
    }

    /// <summary>
    /// The measures of one day's report row.
    /// </summary>
    public class ReportBase
    {
        public DateTime Date { get; set; }
        public long AccountId { get; set; }
        public string Device { get; set; }
        public long Click { get; set; }
        public long Display { get; set; }
        public double Cost { get; set; }
        public long Conv { get; set; }
        public long PayOrderCount { get; set; }
        public double PayOrderAmount { get; set; }
        public long CreateOrderCount { get; set; }
        public double CreateOrderAmount { get; set; }
        public double CreateOrderRoi { get; set; }
        public long PrepayOrderCount { get; set; }
        public double PrepayOrderAmount { get; set; }
        public double PrepayAndPayOrderRoi { get; set; }
        public long DyFollow { get; set; }
        public long DyShare { get; set; }
        public long DyComment { get; set; }
        public long DyLike { get; set; }
        public double LivePayOrderCostPerOrder { get; set; }
        public long LubanLiveEnterCnt { get; set; }
        public long LiveWatchOneMinuteCount { get; set; }
        public long LiveFansClubJoinCnt { get; set; }
        public long LubanLiveSlidecartClickCnt { get; set; }
        public long LubanLiveClickProductCnt { get; set; }
        public long LubanLiveCommentCnt { get; set; }
        public long LubanLiveShareCnt { get; set; }
        public long LubanLiveGiftCnt { get; set; }
        public double LubanLiveGiftAmount { get; set; }
        public long TotalPlay { get; set; }
        public long PlayDuration3s { get; set; }
        public long Play25FeedBreak { get; set; }
        public long Play50FeedBreak { get; set; }
        public long Play75FeedBreak { get; set; }
        public long PlayOver { get; set; }
    }

    public class AccountReport : ReportBase
    {
        /// <summary>
        /// The platform's number.
        /// </summary>
        public int Plat { get; set; }
    }

    public class PlanReport : ReportBase
    {
        public long? GroupId { get; set; }
        public long? PlanId { get; set; }
        public string PlanName { get; set; }
    }

    public class GroupReport : ReportBase
    {
        public long GroupId { get; set; }
        public string GroupName { get; set; }
    }

    public class IdeaReport : ReportBase
    {
        public long? PlanId { get; set; }
        public long? GroupId { get; set; }
        public long? IdeaId { get; set; }
        public string IdeaTitle { get; set; }
    }
}
