using System;
using System.Collections.Generic;
using QuaveNor.Model;

namespace QuaveNor.SEM
{
    /// <summary>
    /// The SEM report events: each downloaded report level is handed to its event; the report index (the period already downloaded) is read and written through Get/SetReportIndexEvent.
    /// </summary>
    public partial class Report
    {
        /// <summary>
        /// Raised by OnAccount; Prilarix.BllSEM.DataManager saves the data.
        /// </summary>
        public static event DataRoutedEventHandler<AccountReport> AccountEvent;
        public static int OnAccount(Auth auth, params AccountReport[] datas)
        {
            // A null or empty list raises no event and counts as 0.
            if (datas == null || datas.Length == 0) return 0;
            return AccountEvent?.Invoke(auth, datas) ?? 0;
        }

        /// <summary>
        /// Raised by OnPlan; Prilarix.BllSEM.DataManager saves the data.
        /// </summary>
        public static event DataRoutedEventHandler<PlanReport> PlanEvent;
        public static int OnPlan(Auth auth, params PlanReport[] datas)
        {
            // A null or empty list raises no event and counts as 0.
            if (datas == null || datas.Length == 0) return 0;
            return PlanEvent?.Invoke(auth, datas) ?? 0;
        }

        /// <summary>
        /// Raised by OnGroup; Prilarix.BllSEM.DataManager saves the data.
        /// </summary>
        public static event DataRoutedEventHandler<GroupReport> GroupEvent;
        public static int OnGroup(Auth auth, params GroupReport[] datas)
        {
            // A null or empty list raises no event and counts as 0.
            if (datas == null || datas.Length == 0) return 0;
            return GroupEvent?.Invoke(auth, datas) ?? 0;
        }

        /// <summary>
        /// Raised by OnIdea; Prilarix.BllSEM.DataManager saves the data.
        /// </summary>
        public static event DataRoutedEventHandler<IdeaReport> IdeaEvent;
        public static int OnIdea(Auth auth, params IdeaReport[] datas)
        {
            // A null or empty list raises no event and counts as 0.
            if (datas == null || datas.Length == 0) return 0;
            return IdeaEvent?.Invoke(auth, datas) ?? 0;
        }

        /// <summary>
        /// Raised by OnKeyword; Prilarix.BllSEM.DataManager saves the data.
        /// </summary>
        public static event DataRoutedEventHandler<KeywordReport> KeywordEvent;
        public static int OnKeyword(Auth auth, params KeywordReport[] datas)
        {
            // A null or empty list raises no event and counts as 0.
            if (datas == null || datas.Length == 0) return 0;
            return KeywordEvent?.Invoke(auth, datas) ?? 0;
        }

        /// <summary>
        /// Raised by OnSearchword; Prilarix.BllSEM.DataManager saves the data.
        /// </summary>
        public static event DataRoutedEventHandler<SearchwordReport> SearchwordEvent;
        public static int OnSearchword(Auth auth, params SearchwordReport[] datas)
        {
            // A null or empty list raises no event and counts as 0.
            if (datas == null || datas.Length == 0) return 0;
            return SearchwordEvent?.Invoke(auth, datas) ?? 0;
        }

        /// <summary>
        /// Raised by OnIdeaTemplate; Prilarix.BllSEM.DataManager saves the data.
        /// </summary>
        public static event DataRoutedEventHandler<IdeaReport> IdeaTemplateEvent;
        public static int OnIdeaTemplate(Auth auth, params IdeaReport[] datas)
        {
            // A null or empty list raises no event and counts as 0.
            if (datas == null || datas.Length == 0) return 0;
            return IdeaTemplateEvent?.Invoke(auth, datas) ?? 0;
        }

        /// <summary>
        /// Raised by OnAccountRegion; Prilarix.BllSEM.DataManager saves the data.
        /// </summary>
        public static event DataRoutedEventHandler<AccountRegionReport> AccountRegionEvent;
        public static int OnAccountRegion(Auth auth, params AccountRegionReport[] datas)
        {
            // A null or empty list raises no event and counts as 0.
            if (datas == null || datas.Length == 0) return 0;
            return AccountRegionEvent?.Invoke(auth, datas) ?? 0;
        }

        /// <summary>
        /// Raised by OnPlanRegion; Prilarix.BllSEM.DataManager saves the data.
        /// </summary>
        public static event DataRoutedEventHandler<PlanRegionReport> PlanRegionEvent;
        public static int OnPlanRegion(Auth auth, params PlanRegionReport[] datas)
        {
            // A null or empty list raises no event and counts as 0.
            if (datas == null || datas.Length == 0) return 0;
            return PlanRegionEvent?.Invoke(auth, datas) ?? 0;
        }

        /// <summary>
        /// Raised by OnGroupRegion; Prilarix.BllSEM.DataManager saves the data.
        /// </summary>
        public static event DataRoutedEventHandler<GroupRegionReport> GroupRegionEvent;
        public static int OnGroupRegion(Auth auth, params GroupRegionReport[] datas)
        {
            // A null or empty list raises no event and counts as 0.
            if (datas == null || datas.Length == 0) return 0;
            return GroupRegionEvent?.Invoke(auth, datas) ?? 0;
        }

        /// <summary>
        /// Raised by OnAccountHour; Prilarix.BllSEM.DataManager saves the data.
        /// </summary>
        public static event DataRoutedEventHandler<AccountHourReport> AccountHourEvent;
        public static int OnAccountHour(Auth auth, params AccountHourReport[] datas)
        {
            // A null or empty list raises no event and counts as 0.
            if (datas == null || datas.Length == 0) return 0;
            return AccountHourEvent?.Invoke(auth, datas) ?? 0;
        }

        /// <summary>
        /// Raised by OnPlanHour; Prilarix.BllSEM.DataManager saves the data.
        /// </summary>
        public static event DataRoutedEventHandler<PlanHourReport> PlanHourEvent;
        public static int OnPlanHour(Auth auth, params PlanHourReport[] datas)
        {
            // A null or empty list raises no event and counts as 0.
            if (datas == null || datas.Length == 0) return 0;
            return PlanHourEvent?.Invoke(auth, datas) ?? 0;
        }

        /// <summary>
        /// Raised by OnKeywordHour; Prilarix.BllSEM.DataManager saves the data.
        /// </summary>
        public static event DataRoutedEventHandler<KeywordHourReport> KeywordHourEvent;
        public static int OnKeywordHour(Auth auth, params KeywordHourReport[] datas)
        {
            // A null or empty list raises no event and counts as 0.
            if (datas == null || datas.Length == 0) return 0;
            return KeywordHourEvent?.Invoke(auth, datas) ?? 0;
        }

        /// <summary>
        /// Raised by OnGetReportIndex; Prilarix.BllSEM.DataManager answers it from the local store.
        /// </summary>
        public static event Func<Auth, EReportType, ReportIndex> GetReportIndexEvent;
        public static ReportIndex OnGetReportIndex(Auth auth, EReportType data)
        {
            return GetReportIndexEvent?.Invoke(auth, data);
        }

        /// <summary>
        /// Raised by OnSetReportIndex; Prilarix.BllSEM.DataManager saves the data.
        /// </summary>
        public static event Func<Auth, EReportType, DateTime, DateTime, DateTime?, int> SetReportIndexEvent;
        public static int OnSetReportIndex(Auth auth, EReportType data, DateTime sDate, DateTime eDate, DateTime? cDate)
        {
            return SetReportIndexEvent?.Invoke(auth, data, sDate, eDate, cDate) ?? 0;
        }

        /// <summary>
        /// Raised by OnStatisReport; Prilarix.BllSEM.DataManager saves the data.
        /// </summary>
        public static event Func<Auth, EReportType, DateTime, DateTime, int> StatisReportEvent;
        public static int OnStatisReport(Auth auth, EReportType rType, DateTime startDate, DateTime endDate)
        {
            return StatisReportEvent?.Invoke(auth, rType, startDate, endDate) ?? 0;
        }

        /// <summary>
        /// Raised by OnResetUpdateTimeStamp; Prilarix.BllSEM.DataManager saves the data.
        /// </summary>
        public static event Action<Auth, EReportType> ResetUpdateTimeStampEvent;
        public static void OnResetUpdateTimeStamp(Auth auth, EReportType rType)
        {
            ResetUpdateTimeStampEvent?.Invoke(auth, rType);
        }
    }
}
