/*
 * Turns batches of feed report records into database rows for several report tables. Each public
 * ...Event method takes an Auth and an array of records. It maps every record to a report row,
 * through a private _New... builder or ParameterValuesWithProps, and runs the inserts against
 * Conn(auth). In the search-term and group events, companion list rows (plan, group, idea,
 * keyword, search term) are inserted first, and the report insert only runs if those succeed;
 * otherwise the method returns -1. Every private builder splits the record date into year, month,
 * day and week columns, writes Device as 0, and derives CTR, CPC and CPM from display, click and
 * cost.
 */
using System.Linq;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Prilarix.Common;
using QuaveNor;
using QuaveNor.Feed.Lanmenia.Model;

namespace Prilarix.Data.V3.Huichuan {
    public partial class DataMethods {
        /// <summary>
        /// Builds a keyword report row from one feed record and hands back, through keyword, a
        /// separate keyword-list row holding plan, group, keyword id and text. The report row keeps
        /// only KeywordId to link the two, so plan and group are reachable only through the list
        /// row with the same KeywordId.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Parameters _NewKeywordReport(QuaveNor.Feed.Lanmenia.Model.KeywordReport data, out ParameterArray keyword) {
            keyword = new ParameterArray();
            keyword.Add(HuiChuan.KeywordList.PlanId, data.PlanId);
            keyword.Add(HuiChuan.KeywordList.GroupId, data.GroupId);
            keyword.Add(HuiChuan.KeywordList.KeywordId, data.KeywordId);
            keyword.Add(HuiChuan.KeywordList.Keyword, data.Keyword);
            // Tools.GetDate turns the feed date into an MDate whose Year, Month, Day and Week are
            // each stored in their own column below.
            MDate date = Tools.GetDate(data.Date);
            ParameterArray report = new ParameterArray();
            report.Add(HuiChuan.KeywordReport.KeywordId, data.KeywordId);
            report.Add(HuiChuan.KeywordReport.TargetUrl, data.TargetUrl);
            report.Add(HuiChuan.KeywordReport.Year, date.Year);
            report.Add(HuiChuan.KeywordReport.Month, date.Month);
            report.Add(HuiChuan.KeywordReport.Day, date.Day);
            report.Add(HuiChuan.KeywordReport.Week, date.Week);
            // Device is written as the constant 0 regardless of the record, as in every other
            // builder in this class.
            report.Add(HuiChuan.KeywordReport.Device, 0);
            report.Add(HuiChuan.KeywordReport.Display, data.Display);
            report.Add(HuiChuan.KeywordReport.Click, data.Click);
            report.Add(HuiChuan.KeywordReport.Cost, data.Cost);
            // The metric calls pass these pairs to GetExcept, each with 4 as the last argument:
            // Click*100 and Display for CTR, Cost and Click for CPC, and Cost*1000 and Display for
            // CPM. For example, 5 clicks, 200 displays and cost 10 give the pairs 500/200, 10/5
            // and 10000/200, which are ratios of 2.5, 2 and 50.
            report.Add(HuiChuan.KeywordReport.CTR, CalHelper.GetExcept(data.Click * 100, data.Display, 4));
            report.Add(HuiChuan.KeywordReport.CPC, CalHelper.GetExcept(data.Cost, data.Click, 4));
            report.Add(HuiChuan.KeywordReport.CPM, CalHelper.GetExcept(data.Cost * 1000, data.Display, 4));
            return report;
        }
        /// <summary>
        /// Stores a batch of search-term report records. Each record yields a report row and a
        /// search-term list row. Plan, group, idea and keyword list rows are collected in
        /// dictionaries keyed by id, so each id appears once per batch even when many records share
        /// it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int SearchwordReportEvent(Auth auth, params QuaveNor.Feed.Lanmenia.Model.SearchwordReport[] datas) {
            List<Parameters> listReport = new List<Parameters>();
            List<Parameters> listKeyword = new List<Parameters>();
            // The four dictionaries are shared by every _NewSearchwordReport call in the loop
            // below. Because they deduplicate by id, the first record seen for an id decides the
            // names stored for it.
            Dictionary<long, Parameters> dicPlan = new Dictionary<long, Parameters>();
            Dictionary<long, Parameters> dicGroup = new Dictionary<long, Parameters>();
            Dictionary<long, Parameters> dicIdea = new Dictionary<long, Parameters>();
            Dictionary<long, Parameters> dicKeyword = new Dictionary<long, Parameters>();
            foreach (var data in datas) {
                listReport.Add(_NewSearchwordReport(auth.AccountId, data, out var keyword, dicPlan, dicGroup, dicIdea, dicKeyword));
                listKeyword.Add(keyword);
            }
            // The five list inserts run in this order and are chained with &&, so the first one
            // returning -1 stops the rest from running. Only when all five return something other
            // than -1 is the report batch inserted.
            if (HuiChuan.SearchwordList.InsertOrIgnore(
                listKeyword.ToArray()).ExecuteNonQuery(Conn(auth)) != -1 && HuiChuan.PlanList.InsertOrIgnore(
                dicPlan.Values.ToArray()).ExecuteNonQuery(Conn(auth)) != -1 && HuiChuan.GroupList.InsertOrIgnore(
                dicGroup.Values.ToArray()).ExecuteNonQuery(Conn(auth)) != -1 && HuiChuan.IdeaList.InsertOrIgnore(
                dicIdea.Values.ToArray()).ExecuteNonQuery(Conn(auth)) != -1 && HuiChuan.KeywordList.InsertOrIgnore(
                dicKeyword.Values.ToArray()).ExecuteNonQuery(Conn(auth)) != -1) {
                // Returns whatever ExecuteNonQuery yields for the report insert, so callers see
                // the report-table result, not the list-table counts.
                return HuiChuan.SearchwordReport.Insert(
                    listReport.ToArray()).ExecuteNonQuery(Conn(auth));
            }
            // A result of -1 here means one of the list inserts returned -1 and the report insert
            // was never attempted.
            return -1;
        }
        /// <summary>
        /// Builds one search-term report row and fills the four id-keyed dictionaries passed in by
        /// the caller. The keyword out value is a search-term list row keyed by day, device, plan,
        /// group, keyword, idea, search term and match type; it is not a keyword-list row.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Parameters _NewSearchwordReport(long accountId, QuaveNor.Feed.Lanmenia.Model.SearchwordReport data, out Parameters keyword, Dictionary<long, Parameters> dicPlan, Dictionary<long, Parameters> dicGroup, Dictionary<long, Parameters> dicIdea, Dictionary<long, Parameters> dicKeyword) {
            // Checking ContainsKey before Add keeps Dictionary.Add from throwing on a repeated id,
            // so a later record with the same GroupId but a different GroupName is ignored. The
            // group row takes AccountId from the caller's accountId, not from the record.
            if (!dicGroup.ContainsKey(data.GroupId)) {
                dicGroup.Add(data.GroupId, new Parameter[] { HuiChuan.GroupList.AccountId == accountId, HuiChuan.GroupList.GroupId == data.GroupId, HuiChuan.GroupList.GroupName == data.GroupName });
            }
            if (!dicPlan.ContainsKey(data.PlanId)) {
                // The plan row stores GroupId alongside PlanId, linking each plan to the group of
                // the first record in which that plan appears.
                dicPlan.Add(data.PlanId, new Parameter[] { HuiChuan.PlanList.GroupId == data.GroupId, HuiChuan.PlanList.PlanId == data.PlanId, HuiChuan.PlanList.PlanName == data.PlanName });
            }
            if (!dicIdea.ContainsKey(data.IdeaId)) {
                // Null IdeaTitle and IdeaDesc1 are replaced by empty strings in the idea-list row
                // only; the report row below stores IdeaTitle unchanged.
                dicIdea.Add(data.IdeaId, new Parameter[] { HuiChuan.IdeaList.PlanId == data.PlanId, HuiChuan.IdeaList.GroupId == data.GroupId, HuiChuan.IdeaList.IdeaId == data.IdeaId, HuiChuan.IdeaList.Title == (data.IdeaTitle ?? string.Empty), HuiChuan.IdeaList.Description == (data.IdeaDesc1 ?? string.Empty) });
            }
            if (!dicKeyword.ContainsKey(data.KeywordId)) {
                dicKeyword.Add(data.KeywordId, new Parameter[] { HuiChuan.KeywordList.PlanId == data.PlanId, HuiChuan.KeywordList.GroupId == data.GroupId, HuiChuan.KeywordList.KeywordId == data.KeywordId, HuiChuan.KeywordList.Keyword == data.Keyword });
            }
            MDate date = Tools.GetDate(data.Date);
            // Only date.Day goes into this list row; year and month are not part of it. Device is
            // fixed at 0, as in the report row.
            keyword = new Parameter[] { HuiChuan.SearchwordList.Day == date.Day, HuiChuan.SearchwordList.Device == 0, HuiChuan.SearchwordList.PlanId == data.PlanId, HuiChuan.SearchwordList.GroupId == data.GroupId, HuiChuan.SearchwordList.KeywordId == data.KeywordId, HuiChuan.SearchwordList.IdeaId == data.IdeaId, HuiChuan.SearchwordList.Searchword == data.Searchword, HuiChuan.SearchwordList.MatchType == data.MatchType };
            ParameterArray array = new ParameterArray();
            array.Add(HuiChuan.SearchwordReport.GroupId, data.GroupId);
            array.Add(HuiChuan.SearchwordReport.PlanId, data.PlanId);
            array.Add(HuiChuan.SearchwordReport.KeywordId, data.KeywordId);
            array.Add(HuiChuan.SearchwordReport.Keyword, data.Keyword);
            array.Add(HuiChuan.SearchwordReport.IdeaId, data.IdeaId);
            array.Add(HuiChuan.SearchwordReport.IdeaTitle, data.IdeaTitle);
            array.Add(HuiChuan.SearchwordReport.Searchword, data.Searchword);
            array.Add(HuiChuan.SearchwordReport.MatchType, data.MatchType);
            array.Add(HuiChuan.SearchwordReport.PlanStatus, data.PlanStatus);
            array.Add(HuiChuan.SearchwordReport.PcDestinationUrl, data.PcDestinationUrl);
            // The record's MbDestinationUrl fills the MobileDestinationUrl column.
            array.Add(HuiChuan.SearchwordReport.MobileDestinationUrl, data.MbDestinationUrl);
            array.Add(HuiChuan.SearchwordReport.Year, date.Year);
            array.Add(HuiChuan.SearchwordReport.Month, date.Month);
            array.Add(HuiChuan.SearchwordReport.Day, date.Day);
            array.Add(HuiChuan.SearchwordReport.Week, date.Week);
            array.Add(HuiChuan.SearchwordReport.Device, 0);
            array.Add(HuiChuan.SearchwordReport.Display, data.Display);
            array.Add(HuiChuan.SearchwordReport.Click, data.Click);
            array.Add(HuiChuan.SearchwordReport.Cost, data.Cost);
            // These are the same metric arguments as in the keyword report: Click*100 over
            // Display, Cost over Click, and Cost*1000 over Display, each with 4 as the last
            // argument to GetExcept.
            array.Add(HuiChuan.SearchwordReport.CTR, CalHelper.GetExcept(data.Click * 100, data.Display, 4));
            array.Add(HuiChuan.SearchwordReport.CPC, CalHelper.GetExcept(data.Cost, data.Click, 4));
            array.Add(HuiChuan.SearchwordReport.CPM, CalHelper.GetExcept(data.Cost * 1000, data.Display, 4));
            return array;
        }
        /// <summary>
        /// Inserts one city-level account report row per record in a single Insert call and returns
        /// its ExecuteNonQuery result directly, with no list table filled first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int AccountRegionReportEvent(Auth auth, params AccountRegionReport[] datas) {
            List<Parameters> list = new List<Parameters>();
            foreach (var data in datas) {
                list.Add(_NewAccountRegionReport(data));
            }
            return HuiChuan.AccountReportCityRegion.Insert(
                list.ToArray()).ExecuteNonQuery(Conn(auth));
        }
        /// <summary>
        /// Maps one region record to a city-level row carrying platform, account, province, city
        /// and region id; PlatId takes the record's Plat.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Parameters _NewAccountRegionReport(AccountRegionReport data) {
            MDate date = Tools.GetDate(data.Date);
            ParameterArray report = new ParameterArray();
            report.Add(HuiChuan.AccountReportCityRegion.PlatId, data.Plat);
            report.Add(HuiChuan.AccountReportCityRegion.AccountId, data.AccountId);
            report.Add(HuiChuan.AccountReportCityRegion.Prov, data.Prov);
            report.Add(HuiChuan.AccountReportCityRegion.City, data.City);
            report.Add(HuiChuan.AccountReportCityRegion.RegionId, data.RegionId);
            report.Add(HuiChuan.AccountReportCityRegion.Year, date.Year);
            report.Add(HuiChuan.AccountReportCityRegion.Month, date.Month);
            report.Add(HuiChuan.AccountReportCityRegion.Day, date.Day);
            report.Add(HuiChuan.AccountReportCityRegion.Week, date.Week);
            report.Add(HuiChuan.AccountReportCityRegion.Device, 0);
            report.Add(HuiChuan.AccountReportCityRegion.Display, data.Display);
            report.Add(HuiChuan.AccountReportCityRegion.Click, data.Click);
            report.Add(HuiChuan.AccountReportCityRegion.Cost, data.Cost);
            report.Add(HuiChuan.AccountReportCityRegion.CTR, CalHelper.GetExcept(data.Click * 100, data.Display, 4));
            report.Add(HuiChuan.AccountReportCityRegion.CPC, CalHelper.GetExcept(data.Cost, data.Click, 4));
            report.Add(HuiChuan.AccountReportCityRegion.CPM, CalHelper.GetExcept(data.Cost * 1000, data.Display, 4));
            return report;
        }
        /// <summary>
        /// Follows the same flow as AccountRegionReportEvent over the same AccountRegionReport
        /// type, but writes to the province-level table through _NewAccountProvRegionReport.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int AccountProvRegionReportEvent(Auth auth, params AccountRegionReport[] datas) {
            List<Parameters> list = new List<Parameters>();
            foreach (var data in datas) {
                list.Add(_NewAccountProvRegionReport(data));
            }
            return HuiChuan.AccountReportProvRegion.Insert(
                list.ToArray()).ExecuteNonQuery(Conn(auth));
        }
        /// <summary>
        /// Differs from _NewAccountRegionReport only by leaving out City, so two records that
        /// differ only in city produce rows that differ only in their metrics.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Parameters _NewAccountProvRegionReport(AccountRegionReport data) {
            MDate date = Tools.GetDate(data.Date);
            ParameterArray report = new ParameterArray();
            report.Add(HuiChuan.AccountReportProvRegion.PlatId, data.Plat);
            report.Add(HuiChuan.AccountReportProvRegion.AccountId, data.AccountId);
            report.Add(HuiChuan.AccountReportProvRegion.Prov, data.Prov);
            report.Add(HuiChuan.AccountReportProvRegion.RegionId, data.RegionId);
            report.Add(HuiChuan.AccountReportProvRegion.Year, date.Year);
            report.Add(HuiChuan.AccountReportProvRegion.Month, date.Month);
            report.Add(HuiChuan.AccountReportProvRegion.Day, date.Day);
            report.Add(HuiChuan.AccountReportProvRegion.Week, date.Week);
            report.Add(HuiChuan.AccountReportProvRegion.Device, 0);
            report.Add(HuiChuan.AccountReportProvRegion.Display, data.Display);
            report.Add(HuiChuan.AccountReportProvRegion.Click, data.Click);
            report.Add(HuiChuan.AccountReportProvRegion.Cost, data.Cost);
            report.Add(HuiChuan.AccountReportProvRegion.CTR, CalHelper.GetExcept(data.Click * 100, data.Display, 4));
            report.Add(HuiChuan.AccountReportProvRegion.CPC, CalHelper.GetExcept(data.Cost, data.Click, 4));
            report.Add(HuiChuan.AccountReportProvRegion.CPM, CalHelper.GetExcept(data.Cost * 1000, data.Display, 4));
            return report;
        }
        /// <summary>
        /// Writes a group-list row for every record, repeats of the same group included, and then
        /// the city-level group report rows. Unlike SearchwordReportEvent, it calls Insert rather
        /// than InsertOrIgnore and does no deduplication by id.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GroupRegionReportEvent(Auth auth, params GroupRegionReport[] datas) {
            List<Parameters> listReport = new List<Parameters>();
            List<Parameters> listGroup = new List<Parameters>();
            foreach (var data in datas) {
                listReport.Add(_NewGroupRegionReport(data, out var group));
                listGroup.Add(group);
            }
            // The report insert runs only when the group insert returns zero or more. A negative
            // result skips it, and the method returns -1.
            if (HuiChuan.GroupList.Insert(
                listGroup.ToArray()).ExecuteNonQuery(Conn(auth)) >= 0) {
                return HuiChuan.GroupReportCityRegion.Insert(listReport.ToArray()).ExecuteNonQuery(Conn(auth));
            }
            return -1;
        }
        /// <summary>
        /// Builds the group-list row (account, group id, name) through group, plus the city-level
        /// group report row, which links back to it only by GroupId.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Parameters _NewGroupRegionReport(GroupRegionReport data, out ParameterArray group) {
            group = new ParameterArray();
            group.Add(HuiChuan.GroupList.AccountId, data.AccountId);
            group.Add(HuiChuan.GroupList.GroupId, data.GroupId);
            group.Add(HuiChuan.GroupList.GroupName, data.GroupName);
            MDate date = Tools.GetDate(data.Date);
            ParameterArray report = new ParameterArray();
            report.Add(HuiChuan.GroupReportCityRegion.GroupId, data.GroupId);
            report.Add(HuiChuan.GroupReportCityRegion.Prov, data.Prov);
            report.Add(HuiChuan.GroupReportCityRegion.City, data.City);
            report.Add(HuiChuan.GroupReportCityRegion.RegionId, data.RegionId);
            report.Add(HuiChuan.GroupReportCityRegion.Year, date.Year);
            report.Add(HuiChuan.GroupReportCityRegion.Month, date.Month);
            report.Add(HuiChuan.GroupReportCityRegion.Day, date.Day);
            report.Add(HuiChuan.GroupReportCityRegion.Week, date.Week);
            report.Add(HuiChuan.GroupReportCityRegion.Device, 0);
            report.Add(HuiChuan.GroupReportCityRegion.Display, data.Display);
            report.Add(HuiChuan.GroupReportCityRegion.Click, data.Click);
            report.Add(HuiChuan.GroupReportCityRegion.Cost, data.Cost);
            report.Add(HuiChuan.GroupReportCityRegion.CTR, CalHelper.GetExcept(data.Click * 100, data.Display, 4));
            report.Add(HuiChuan.GroupReportCityRegion.CPC, CalHelper.GetExcept(data.Cost, data.Click, 4));
            report.Add(HuiChuan.GroupReportCityRegion.CPM, CalHelper.GetExcept(data.Cost * 1000, data.Display, 4));
            return report;
        }
        /// <summary>
        /// Province-level twin of GroupRegionReportEvent over the same GroupRegionReport type. It
        /// does the same group-list insert and the same &gt;= 0 check, then writes to the province
        /// report table.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GroupProvRegionReportEvent(Auth auth, params GroupRegionReport[] datas) {
            List<Parameters> listReport = new List<Parameters>();
            List<Parameters> listGroup = new List<Parameters>();
            foreach (var data in datas) {
                listReport.Add(_NewGroupProvRegionReport(data, out var group));
                listGroup.Add(group);
            }
            if (HuiChuan.GroupList.Insert(
                listGroup.ToArray()).ExecuteNonQuery(Conn(auth)) >= 0) {
                return HuiChuan.GroupReportProvRegion.Insert(listReport.ToArray()).ExecuteNonQuery(Conn(auth));
            }
            return -1;
        }
        /// <summary>
        /// Same as _NewGroupRegionReport without the City column, so the report row carries only
        /// province and region id for location.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Parameters _NewGroupProvRegionReport(GroupRegionReport data, out ParameterArray group) {
            group = new ParameterArray();
            group.Add(HuiChuan.GroupList.AccountId, data.AccountId);
            group.Add(HuiChuan.GroupList.GroupId, data.GroupId);
            group.Add(HuiChuan.GroupList.GroupName, data.GroupName);
            MDate date = Tools.GetDate(data.Date);
            ParameterArray report = new ParameterArray();
            report.Add(HuiChuan.GroupReportProvRegion.GroupId, data.GroupId);
            report.Add(HuiChuan.GroupReportProvRegion.Prov, data.Prov);
            report.Add(HuiChuan.GroupReportProvRegion.RegionId, data.RegionId);
            report.Add(HuiChuan.GroupReportProvRegion.Year, date.Year);
            report.Add(HuiChuan.GroupReportProvRegion.Month, date.Month);
            report.Add(HuiChuan.GroupReportProvRegion.Day, date.Day);
            report.Add(HuiChuan.GroupReportProvRegion.Week, date.Week);
            report.Add(HuiChuan.GroupReportProvRegion.Device, 0);
            report.Add(HuiChuan.GroupReportProvRegion.Display, data.Display);
            report.Add(HuiChuan.GroupReportProvRegion.Click, data.Click);
            report.Add(HuiChuan.GroupReportProvRegion.Cost, data.Cost);
            report.Add(HuiChuan.GroupReportProvRegion.CTR, CalHelper.GetExcept(data.Click * 100, data.Display, 4));
            report.Add(HuiChuan.GroupReportProvRegion.CPC, CalHelper.GetExcept(data.Cost, data.Click, 4));
            report.Add(HuiChuan.GroupReportProvRegion.CPM, CalHelper.GetExcept(data.Cost * 1000, data.Display, 4));
            return report;
        }
        /// <summary>
        /// Hourly account rows come from ParameterValuesWithProps, built from the record's
        /// properties, rather than from a hand-written builder. Which columns are filled depends on
        /// that method, and no date split, Device value or metric derivation is done here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int AccountHourReportEvent(Auth auth, params AccountHourReport[] datas) {
            List<Parameters> list = new List<Parameters>();
            foreach (var data in datas) {
                list.Add(ParameterValuesWithProps(data));
            }
            return HuiChuan.AccountReportHour.Insert(
                list.ToArray()).ExecuteNonQuery(Conn(auth));
        }
    }
}
