/*
 * Builds static lookup tables that pair string display keys with SqlColumn expressions for
 * search-word reports at three granularities: hourly, daily and a statis table. Each detail map
 * takes its account, group and plan identity columns from the Account, GroupList and PlanList
 * tables, and the rest from the report table for its granularity. Each summary map turns three
 * metric keys into SUM aggregates and binds the other two to Column.ToValue(0). Every summary key
 * also appears in the detail map for the same table. All six maps are built once, when the class
 * is first touched.
 */
using Prilarix.Data.V3;
using Prilarix.HuiChuan;
using System.Collections.Generic;


using Prilarix.Data.V3.Huichuan;

namespace Prilarix.HuiChuan.Bll
{
    using HuiChuan = global::Prilarix.Data.V3.HuiChuan;

    /// <summary>
    /// Holds only static lookup tables and no instance state.
    /// </summary>
    public class BSearchWordReport
    {
        /// <summary>
        /// Hourly detail map with 21 keys, the only one carrying both an hour and a day column from
        /// SearchwordReportHour. Keys must be unique: a duplicate in any of these initializers
        /// makes Add throw during static initialization, and the class then fails with a
        /// TypeInitializationException.
        /// </summary>
        public static readonly Dictionary<string, SqlColumn> DisplayHourColumn = new Dictionary<string, SqlColumn>
        {
            { "É̲úÕ˺ÅID", HuiChuan.Account.AccountId },
            { "É̲úÕ˺ÅÃû×Ö", HuiChuan.Account.AccountName },
            { "ÍƹãÔªID", HuiChuan.GroupList.GroupId },
            { "ÍƹãÔªÎÄ×Ö", HuiChuan.GroupList.GroupName },
            { "ÍƹãìÑ°ðID", HuiChuan.PlanList.PlanId },
            { "ÍƹãìÑ°ðÃû×Ö", HuiChuan.PlanList.PlanName },
            { "ʱ¼ä", HuiChuan.SearchwordReportHour.Hour },
            { "ÈÕÆÚ", HuiChuan.SearchwordReportHour.Day },
            { "ͶͨÕË»§ID", HuiChuan.SearchwordReportHour.Device },
            { "Í¶·Åλ", HuiChuan.SearchwordReportHour.Searchword },
            { "¹Ø¼ü´ÊID", HuiChuan.SearchwordReportHour.KeywordId },
            { "¹Ø¼ü´Ê", HuiChuan.SearchwordReportHour.Keyword },
            { "¼Æ»®Ô­Ê¼×ÖÉí·ºÓï", HuiChuan.SearchwordReportHour.MatchType },
            { "¹Ø¼ü´ÊͶ·Å״̬", HuiChuan.SearchwordReportHour.PlanStatus },
            { "´´ÒâID", HuiChuan.SearchwordReportHour.IdeaId },
            { "´´Òâͼ", HuiChuan.SearchwordReportHour.IdeaTitle },
            { "չÏÔ", HuiChuan.SearchwordReportHour.Display },
            { "µã»÷", HuiChuan.SearchwordReportHour.Click },
            { "»¨·Ñ", HuiChuan.SearchwordReportHour.Cost },
            { "µã»÷ÂÊ", HuiChuan.SearchwordReportHour.CTR },
            { "×Ô¶ÔÓ¦µã»÷¾ùÏû·Ñ", HuiChuan.SearchwordReportHour.CPC }
        };
        /// <summary>
        /// Daily detail map with 20 keys: the hourly map minus the hour entry, with every report
        /// column taken from SearchwordReport instead of SearchwordReportHour.
        /// </summary>
        public static readonly Dictionary<string, SqlColumn> DisplayDayColumn = new Dictionary<string, SqlColumn>
        {
            { "É̲úÕ˺ÅID", HuiChuan.Account.AccountId },
            { "É̲úÕ˺ÅÃû×Ö", HuiChuan.Account.AccountName },
            { "ÍƹãÔªID", HuiChuan.GroupList.GroupId },
            { "ÍƹãÔªÎÄ×Ö", HuiChuan.GroupList.GroupName },
            { "ÍƹãìÑ°ðID", HuiChuan.PlanList.PlanId },
            { "ÍƹãìÑ°ðÃû×Ö", HuiChuan.PlanList.PlanName },
            { "ÈÕÆÚ", HuiChuan.SearchwordReport.Day },
            { "ͶͨÕË»§ID", HuiChuan.SearchwordReport.Device },
            { "Í¶·Åλ", HuiChuan.SearchwordReport.Searchword },
            { "¹Ø¼ü´ÊID", HuiChuan.SearchwordReport.KeywordId },
            { "¹Ø¼ü´Ê", HuiChuan.SearchwordReport.Keyword },
            { "¼Æ»®Ô­Ê¼×ÖÉí·ºÓï", HuiChuan.SearchwordReport.MatchType },
            { "¹Ø¼ü´ÊͶ·Å״̬", HuiChuan.SearchwordReport.PlanStatus },
            { "´´ÒâID", HuiChuan.SearchwordReport.IdeaId },
            { "´´Òâͼ", HuiChuan.SearchwordReport.IdeaTitle },
            { "չÏÔ", HuiChuan.SearchwordReport.Display },
            { "µã»÷", HuiChuan.SearchwordReport.Click },
            { "»¨·Ñ", HuiChuan.SearchwordReport.Cost },
            { "µã»÷ÂÊ", HuiChuan.SearchwordReport.CTR },
            { "×Ô¶ÔÓ¦µã»÷¾ùÏû·Ñ", HuiChuan.SearchwordReport.CPC }
        };
        /// <summary>
        /// Statis detail map with 19 keys and no time columns, with report columns from
        /// SearchwordReportStatis. Its account, group and plan entries match those of the other two
        /// detail maps.
        /// </summary>
        public static readonly Dictionary<string, SqlColumn> DisplayStaticColumn = new Dictionary<string, SqlColumn>
        {
            { "É̲úÕ˺ÅID", HuiChuan.Account.AccountId },
            { "É̲úÕ˺ÅÃû×Ö", HuiChuan.Account.AccountName },
            { "ÍƹãÔªID", HuiChuan.GroupList.GroupId },
            { "ÍƹãÔªÎÄ×Ö", HuiChuan.GroupList.GroupName },
            { "ÍƹãìÑ°ðID", HuiChuan.PlanList.PlanId },
            { "ÍƹãìÑ°ðÃû×Ö", HuiChuan.PlanList.PlanName },
            { "ͶͨÕË»§ID", HuiChuan.SearchwordReportStatis.Device },
            { "Í¶·Åλ",HuiChuan.SearchwordReportStatis.Searchword },
            { "¹Ø¼ü´ÊID", HuiChuan.SearchwordReportStatis.KeywordId },
            { "¹Ø¼ü´Ê", HuiChuan.SearchwordReportStatis.Keyword },
            { "¼Æ»®Ô­Ê¼×ÖÉí·ºÓï", HuiChuan.SearchwordReportStatis.MatchType },
            { "¹Ø¼ü´ÊͶ·Å״̬", HuiChuan.SearchwordReportStatis.PlanStatus },
            { "´´ÒâID", HuiChuan.SearchwordReportStatis.IdeaId },
            { "´´Òâͼ", HuiChuan.SearchwordReportStatis.IdeaTitle },
            { "չÏÔ", HuiChuan.SearchwordReportStatis.Display },
            { "µã»÷", HuiChuan.SearchwordReportStatis.Click },
            { "»¨·Ñ", HuiChuan.SearchwordReportStatis.Cost },
            { "µã»÷ÂÊ", HuiChuan.SearchwordReportStatis.CTR },
            { "×Ô¶ÔÓ¦µã»÷¾ùÏû·Ñ", HuiChuan.SearchwordReportStatis.CPC }
        };
        /// <summary>
        /// Hourly totals: each summed column is aliased with its own key string, so the result
        /// column name equals the lookup key. The two keys that the detail maps bind to CTR and CPC
        /// map here to Column.ToValue(0) instead of an aggregate of those columns.
        /// </summary>
        public static readonly Dictionary<string, SqlColumn> DisplayHourSummaryColumn = new Dictionary<string, SqlColumn>
        {
            { "չÏÔ", HuiChuan.SearchwordReportHour.Display.SUM().As("չÏÔ") },
            { "µã»÷", HuiChuan.SearchwordReportHour.Click.SUM().As("µã»÷") },
            { "»¨·Ñ", HuiChuan.SearchwordReportHour.Cost.SUM().As("»¨·Ñ") },
            { "µã»÷ÂÊ", Prilarix.Data.V3.Column.ToValue(0) },
            { "×Ô¶ÔÓ¦µã»÷¾ùÏû·Ñ", Prilarix.Data.V3.Column.ToValue( 0) }
        };
        /// <summary>
        /// Same shape as the hourly totals, summing SearchwordReport columns.
        /// </summary>
        public static readonly Dictionary<string, SqlColumn> DisplayDaySummaryColumn = new Dictionary<string, SqlColumn>
        {
            { "չÏÔ", HuiChuan.SearchwordReport.Display.SUM().As("չÏÔ") },
            { "µã»÷", HuiChuan.SearchwordReport.Click.SUM().As("µã»÷") },
            { "»¨·Ñ", HuiChuan.SearchwordReport.Cost.SUM().As("»¨·Ñ") },
            { "µã»÷ÂÊ", Prilarix.Data.V3.Column.ToValue(0) },
            { "×Ô¶ÔÓ¦µã»÷¾ùÏû·Ñ", Prilarix.Data.V3.Column.ToValue( 0) }
        };
        /// <summary>
        /// Same shape again over SearchwordReportStatis. Only the field references are readonly;
        /// the dictionaries stay mutable and are shared by every caller, so adding or removing
        /// entries changes them for all users of the class.
        /// </summary>
        public static readonly Dictionary<string, SqlColumn> DisplayStaticSummaryColumn = new Dictionary<string, SqlColumn>
        {
            { "չÏÔ", HuiChuan.SearchwordReportStatis.Display.SUM().As("չÏÔ") },
            { "µã»÷", HuiChuan.SearchwordReportStatis.Click.SUM().As("µã»÷") },
            { "»¨·Ñ", HuiChuan.SearchwordReportStatis.Cost.SUM().As("»¨·Ñ") },
            { "µã»÷ÂÊ", Prilarix.Data.V3.Column.ToValue(0) },
            { "×Ô¶ÔÓ¦µã»÷¾ùÏû·Ñ", Prilarix.Data.V3.Column.ToValue( 0) }
        };


    }
}
