using QuaveNor.Model;
using System;

namespace QuaveNor.Feed.Lanmenia
{
    using QuaveNor.Feed.Lanmenia.Model;

    /// <summary>
    /// Every event here is static, so a subscription applies to the whole process rather than to
    /// one Report instance. A handler stays attached, and keeps its target object reachable, until
    /// it is removed with -=. Each report method forwards its batch to the matching event and
    /// returns the count given back by the handler.
    /// </summary>
    public class Report:BasicApi
    {
        /// <summary>
        /// 账户报表-数据返还
        /// </summary>
        public static event DataRoutedEventHandler<AccountReport> AccountEvent;

        /// <summary>
        /// 账户报表
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="datas"></param>
        /// <returns></returns>
        public static int Account(Auth auth, params AccountReport[] datas)
        {
            // A null or empty batch returns 0 before any handler is called, so subscribers never
            // receive an empty array. Callers that pass no items through params get this path too.
            if (datas == null || datas.Length == 0) return 0;
            // The ?. operator reads the event field once, so a handler removed on another thread
            // between the check and the call cannot cause a NullReferenceException. With no
            // subscriber the result is 0, the same value as an empty batch, so callers cannot tell
            // "nothing handled" from "nothing sent". With several subscribers every handler runs
            // in order of subscription, but only the last one's count is returned. A handler that
            // throws stops the handlers after it, and the exception reaches the caller of Account.
            return AccountEvent?.Invoke(auth, datas) ?? 0;
        }


        /// <summary>
        /// 推广计划报表-数据返还
        /// </summary>
        public static event DataRoutedEventHandler<PlanReport> PlanEvent;

        /// <summary>
        /// 推广计划报表
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="datas"></param>
        /// <returns></returns>
        public static int Plan(Auth auth, params PlanReport[] datas)
        {
            if (datas == null || datas.Length == 0) return 0;
            // This follows the same rule as Account. An empty or null batch, or no subscriber,
            // gives 0, and with several handlers the last one's count is returned.
            return PlanEvent?.Invoke(auth, datas) ?? 0;
        }

        /// <summary>
        /// 推广组报表-数据返还
        /// </summary>
        public static event DataRoutedEventHandler<GroupReport> GroupEvent;

        /// <summary>
        /// 推广组报表
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="datas"></param>
        /// <returns></returns>
        public static int Group(Auth auth, params GroupReport[] datas)
        {
            if (datas == null || datas.Length == 0) return 0;
            return GroupEvent?.Invoke(auth, datas) ?? 0;
        }

        /// <summary>
        /// 创意报表-数据返还
        /// </summary>
        public static event DataRoutedEventHandler<IdeaReport> IdeaEvent;

        /// <summary>
        /// 创意报表
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="datas"></param>
        /// <returns></returns>
        public static int Idea(Auth auth, params IdeaReport[] datas)
        {
            if (datas == null || datas.Length == 0) return 0;
            return IdeaEvent?.Invoke(auth, datas) ?? 0;
        }

        /// <summary>
        /// 关键词报表-数据返还
        /// </summary>
        public static event DataRoutedEventHandler<KeywordReport> KeywordEvent;

        /// <summary>
        /// 关键词报表
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="datas"></param>
        /// <returns></returns>
        public static int Keyword(Auth auth, params KeywordReport[] datas)
        {
            if (datas == null || datas.Length == 0) return 0;
            return KeywordEvent?.Invoke(auth, datas) ?? 0;
        }

        /// <summary>
        /// ocpc转化成本报表-数据返还
        /// </summary>
        public static event DataRoutedEventHandler<OcpcPaidReport> OcpcPaidEvent;

        /// <summary>
        /// ocpc转化成本报表
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="datas"></param>
        /// <returns></returns>
        public static int OcpcPaid(Auth auth, params OcpcPaidReport[] datas)
        {
            if (datas == null || datas.Length == 0) return 0;
            return OcpcPaidEvent?.Invoke(auth, datas) ?? 0;
        }

        /// <summary>
        /// ocpc转化成本目标报表-数据返还
        /// </summary>
        public static event DataRoutedEventHandler<OcpcPayCostReport> OcpcPayCostEvent;

        /// <summary>
        /// ocpc转化成本目标报表
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="datas"></param>
        /// <returns></returns>
        public static int OcpcPayCost(Auth auth, params OcpcPayCostReport[] datas)
        {
            if (datas == null || datas.Length == 0) return 0;
            return OcpcPayCostEvent?.Invoke(auth, datas) ?? 0;
        }

        /// <summary>
        /// 搜索词报表-数据返还
        /// </summary>
        public static event DataRoutedEventHandler<SearchwordReport> SearchwordEvent;

        /// <summary>
        /// 搜索词报表
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="datas"></param>
        /// <returns></returns>
        public static int Searchword(Auth auth, params SearchwordReport[] datas)
        {
            if (datas == null || datas.Length == 0) return 0;
            return SearchwordEvent?.Invoke(auth, datas) ?? 0;
        }

        /// <summary>
        /// 账户地域报表-数据返还
        /// </summary>
        public static event DataRoutedEventHandler<AccountRegionReport> AccountRegionEvent;

        /// <summary>
        /// 账户地域报表
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="datas"></param>
        /// <returns></returns>
        public static int AccountRegion(Auth auth, params AccountRegionReport[] datas)
        {
            if (datas == null || datas.Length == 0) return 0;
            return AccountRegionEvent?.Invoke(auth, datas) ?? 0;
        }

        /// <summary>
        /// 账户地域-省份-数据返还
        /// </summary>
        public static event DataRoutedEventHandler<AccountRegionReport> AccountProvRegionEvent;

        /// <summary>
        /// 账户地域-省份
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="datas"></param>
        /// <returns></returns>
        public static int AccountProvRegion(Auth auth, params AccountRegionReport[] datas)
        {
            if (datas == null || datas.Length == 0) return 0;
            // This method takes the same AccountRegionReport type as AccountRegion but raises its
            // own event. A handler registered only on AccountRegionEvent never sees these rows.
            return AccountProvRegionEvent?.Invoke(auth, datas) ?? 0;
        }

        /// <summary>
        /// 推广组地域报表-数据返还
        /// </summary>
        public static event DataRoutedEventHandler<GroupRegionReport> GroupRegionEvent;

        /// <summary>
        /// 推广组地域报表
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="datas"></param>
        /// <returns></returns>
        public static int GroupRegion(Auth auth, params GroupRegionReport[] datas)
        {
            if (datas == null || datas.Length == 0) return 0;
            return GroupRegionEvent?.Invoke(auth, datas) ?? 0;
        }

        /// <summary>
        /// 推广组地域-省份-数据返还
        /// </summary>
        public static event DataRoutedEventHandler<GroupRegionReport> GroupProvRegionEvent;

        /// <summary>
        /// 推广组地域-省份
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="datas"></param>
        /// <returns></returns>
        public static int GroupProvRegion(Auth auth, params GroupRegionReport[] datas)
        {
            if (datas == null || datas.Length == 0) return 0;
            // This method shares GroupRegionReport with GroupRegion but raises a separate event,
            // so province rows need their own subscription.
            return GroupProvRegionEvent?.Invoke(auth, datas) ?? 0;
        }

        /// <summary>
        /// 账户小时报表-数据返还
        /// </summary>
        public static event DataRoutedEventHandler<AccountHourReport> AccountHourEvent;

        /// <summary>
        /// 账户小时报表
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="datas"></param>
        /// <returns></returns>
        public static int AccountHour(Auth auth, params AccountHourReport[] datas)
        {
            if (datas == null || datas.Length == 0) return 0;
            return AccountHourEvent?.Invoke(auth, datas) ?? 0;
        }

        /// <summary>
        /// 推广组小时报表-数据返还
        /// </summary>
        public static event DataRoutedEventHandler<GroupHourReport> GroupHourEvent;

        /// <summary>
        /// 推广组小时报表
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="datas"></param>
        /// <returns></returns>
        public static int GroupHour(Auth auth, params GroupHourReport[] datas)
        {
            if (datas == null || datas.Length == 0) return 0;
            return GroupHourEvent?.Invoke(auth, datas) ?? 0;
        }

        /// <summary>
        /// 推广计划小时报表-数据返还
        /// </summary>
        public static event DataRoutedEventHandler<PlanHourReport> PlanHourEvent;

        /// <summary>
        /// 推广计划小时报表
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="datas"></param>
        /// <returns></returns>
        public static int PlanHour(Auth auth, params PlanHourReport[] datas)
        {
            if (datas == null || datas.Length == 0) return 0;
            return PlanHourEvent?.Invoke(auth, datas) ?? 0;
        }

        /// <summary>
        /// 创意小时报表-数据返还
        /// </summary>
        public static event DataRoutedEventHandler<IdeaHourReport> IdeaHourEvent;

        /// <summary>
        /// 创意小时报表
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="datas"></param>
        /// <returns></returns>
        public static int IdeaHour(Auth auth, params IdeaHourReport[] datas)
        {
            if (datas == null || datas.Length == 0) return 0;
            return IdeaHourEvent?.Invoke(auth, datas) ?? 0;
        }

        /// <summary>
        /// 关键词小时报表-数据返还
        /// </summary>
        public static event DataRoutedEventHandler<KeywordHourReport> KeywordHourEvent;

        /// <summary>
        /// 关键词小时报表
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="datas"></param>
        /// <returns></returns>
        public static int KeywordHour(Auth auth, params KeywordHourReport[] datas)
        {
            if (datas == null || datas.Length == 0) return 0;
            return KeywordHourEvent?.Invoke(auth, datas) ?? 0;
        }

        /// <summary>
        /// 搜索词小时报表-数据返还
        /// </summary>
        public static event DataRoutedEventHandler<SearchwordHourReport> SearchwordHourEvent;

        /// <summary>
        /// 搜索词小时报表
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="datas"></param>
        /// <returns></returns>
        public static int SearchwordHour(Auth auth, params SearchwordHourReport[] datas)
        {
            if (datas == null || datas.Length == 0) return 0;
            return SearchwordHourEvent?.Invoke(auth, datas) ?? 0;
        }

        /// <summary>
        /// 自动创意报表-数据返还
        /// </summary>
        public static event DataRoutedEventHandler<AutoCreativeReport> AutoCreativeEvent;

        /// <summary>
        /// 自动创意报表
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="datas"></param>
        /// <returns></returns>
        public static int AutoCreative(Auth auth, params AutoCreativeReport[] datas)
        {
            if (datas == null || datas.Length == 0) return 0;
            return AutoCreativeEvent?.Invoke(auth, datas) ?? 0;
        }

        /// <summary>
        /// 自动创意小时报表-数据返还
        /// </summary>
        public static event DataRoutedEventHandler<AutoCreativeHourReport> AutoCreativeHourEvent;

        /// <summary>
        /// 自动创意小时报表
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="datas"></param>
        /// <returns></returns>
        public static int AutoCreativeHour(Auth auth, params AutoCreativeHourReport[] datas)
        {
            if (datas == null || datas.Length == 0) return 0;
            return AutoCreativeHourEvent?.Invoke(auth, datas) ?? 0;
        }

        /// <summary>
        /// 自动创意创意组成报表-数据返还
        /// </summary>
        public static event DataRoutedEventHandler<AutoIdeaReport> AutoIdeaEvent;

        /// <summary>
        /// 自动创意创意组成报表
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="datas"></param>
        /// <returns></returns>
        public static int AutoIdea(Auth auth, params AutoIdeaReport[] datas)
        {
            if (datas == null || datas.Length == 0) return 0;
            return AutoIdeaEvent?.Invoke(auth, datas) ?? 0;
        }

        /// <summary>
        /// 自动创意创意组成小时报表-数据返还
        /// </summary>
        public static event DataRoutedEventHandler<AutoIdeaHourReport> AutoIdeaHourEvent;

        /// <summary>
        /// 自动创意创意组成小时报表
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="datas"></param>
        /// <returns></returns>
        public static int AutoIdeaHour(Auth auth, params AutoIdeaHourReport[] datas)
        {
            if (datas == null || datas.Length == 0) return 0;
            return AutoIdeaHourEvent?.Invoke(auth, datas) ?? 0;
        }

        /// <summary>
        /// 自动创意创意组成报表-数据返还
        /// </summary>
        public static event DataRoutedEventHandler<AutoCreativeComposeReport> AutoCreativeComposeEvent;

        /// <summary>
        /// 自动创意创意组成报表
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="datas"></param>
        /// <returns></returns>
        public static int AutoCreativeCompose(Auth auth, params AutoCreativeComposeReport[] datas)
        {
            if (datas == null || datas.Length == 0) return 0;
            // The summary text matches the one on AutoIdea, yet this method carries
            // AutoCreativeComposeReport on a separate event. Subscribing to AutoIdeaEvent does not
            // receive these rows.
            return AutoCreativeComposeEvent?.Invoke(auth, datas) ?? 0;
        }


        /// <summary>
        /// 获取报表更新列表-数据返还
        /// </summary>
        public static event Func<Auth, EReportType, ReportIndex> GetReportIndexEvent;

        /// <summary>
        /// 获取报表更新列表
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public static ReportIndex GetReportIndex(Auth auth,EReportType data)
        {
            // Returns null when no handler is subscribed, so callers must check for null before
            // reading the ReportIndex. With several subscribers only the last handler's
            // ReportIndex is returned, although all of them run.
            return GetReportIndexEvent?.Invoke(auth, data);
        }

        /// <summary>
        /// 设置报表更新列表-数据返还
        /// </summary>
        public static event Func<Auth, EReportType, DateTime, DateTime, DateTime?,int> SetReportIndexEvent;

        /// <summary>
        /// 设置报表更新列表
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="data"></param>
        /// <param name="sDate">开始时间</param>
        /// <param name="eDate">结束时间</param>
        /// <param name="cDate">更新时间</param>
        /// <returns></returns>
        public static int SetReportIndex(Auth auth,EReportType data, DateTime sDate, DateTime eDate,DateTime? cDate)
        {
            // cDate is nullable and is passed on unchanged, so handlers must accept null for the
            // update time. Returns 0 when no handler is subscribed. Otherwise it returns the last
            // subscriber's result, as with the report methods.
            return SetReportIndexEvent?.Invoke(auth, data, sDate, eDate,cDate)??0;
        }

        /// <summary>
        /// 统计报表-数据返还
        /// </summary>
        public static event Func<Auth, EReportType, DateTime, DateTime, int> StatisReportEvent;

        /// <summary>
        /// 统计报表
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="data"></param>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <returns></returns>
        public static int StatisReport(Auth auth, EReportType data,DateTime startDate,DateTime endDate)
        {
            // startDate and endDate are passed on without any check of their order, so any range
            // rule belongs to the handler. Returns 0 when no handler is subscribed.
            return StatisReportEvent?.Invoke(auth, data, startDate, endDate)??0;
        }

        /// <summary>
        /// 重置报表更新时间戳进度-数据返还
        /// </summary>
        public static event Action<Auth,EReportType> ResetUpdateTimeStampEvent;
        /// <summary>
        /// 重置报表更新时间戳进度
        /// </summary>
        public static void ResetUpdateTimeStamp(Auth auth,EReportType data)
        {
            // With no subscriber the reset is silently skipped, and nothing tells the caller that
            // progress was not cleared. Every subscribed handler runs, in order of subscription.
            ResetUpdateTimeStampEvent?.Invoke(auth, data);
        }
    }
}
