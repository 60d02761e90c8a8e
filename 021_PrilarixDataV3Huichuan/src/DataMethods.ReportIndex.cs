/*
 * Turns fetched hourly keyword and search-word reports and OCPC payment reports into column-value
 * parameter sets and writes them to their tables, and keeps one report index row per platform,
 * account and report type recording a start and end date. Each public event method loops over its
 * inputs, calls a private builder that returns the report row and sometimes hands back related
 * list rows through out parameters or shared dictionaries, and then runs inserts with eAuth(auth).
 * Where list rows exist, they are written with insert-or-ignore before the report rows, and the
 * report insert runs only if those succeed. The index methods read, insert and delete index rows,
 * and ResetReportIndexEvent combines them to trim or drop ranges that overlap a date span.
 * StatisReportEvent routes a report type to its statistics method.
 */
using QuaveNor;
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using QuaveNor.Feed.Lanmenia.Model;
using METHOD = System.Runtime.CompilerServices.MethodImplAttribute;
using OPTIONS = System.Runtime.CompilerServices.MethodImplOptions;
using QuaveNor.Model;

namespace Prilarix.Data.V3.Huichuan
{
    /// <summary>
    /// 数据库方法
    /// </summary>
    public partial class DataMethods
    {

        /// <summary>
        /// 汇川关键词小时报告数据
        /// </summary>
        /// <param name="data">数据</param>
        /// <param name="keyword">关键词</param>
        /// <returns></returns>
        [METHOD(OPTIONS.NoInlining)] private Parameters GetKeywordHourParameters(QuaveNor.Feed.Lanmenia.Model.KeywordHourReport data, out ParameterArray keyword) {
            // The out array holds the keyword list row (plan, group, keyword id and text), built
            // apart from the hourly report row that the method returns.
            keyword = new ParameterArray();
            keyword.Add(HuiChuan.KeywordList.PlanId, data.PlanId, false);
            keyword.Add(HuiChuan.KeywordList.GroupId, data.GroupId, false);
            keyword.Add(HuiChuan.KeywordList.KeywordId, data.KeywordId, false);
            keyword.Add(HuiChuan.KeywordList.Keyword, data.Keyword, false);
            // Tools.GetDate turns data.Date into an MDate, whose Year, Month, Day and Week fill
            // the date columns below.
            MDate date = Tools.GetDate(data.Date);
            ParameterArray report = new ParameterArray();
            report.Add(HuiChuan.KeywordReportHour.KeywordId, data.KeywordId, false);
            report.Add(HuiChuan.KeywordReportHour.TargetUrl, data.TargetUrl, false);
            report.Add(HuiChuan.KeywordReportHour.Hour, data.Hour, false);
            report.Add(HuiChuan.KeywordReportHour.Year, date.Year, false);
            report.Add(HuiChuan.KeywordReportHour.Month, date.Month, false);
            report.Add(HuiChuan.KeywordReportHour.Day, date.Day, false);
            report.Add(HuiChuan.KeywordReportHour.Week, date.Week, false);
            // Device is always written as 0 here, as in every other report builder in this class.
            report.Add(HuiChuan.KeywordReportHour.Device, 0, false);
            report.Add(HuiChuan.KeywordReportHour.Display, data.Display, false);
            report.Add(HuiChuan.KeywordReportHour.Click, data.Click, false);
            report.Add(HuiChuan.KeywordReportHour.Cost, data.Cost, false);
            // CTR passes Click * 100 and Display to CalHelper.GetExcept, with 4 as the third
            // argument; for 3 clicks over 200 displays the inputs are 300 and 200, whose quotient
            // 1.5 is a percentage.
            report.Add(HuiChuan.KeywordReportHour.CTR, CalHelper.GetExcept(data.Click * 100, data.Display, 4), false);
            // CPC passes Cost and Click; for a cost of 12 over 4 clicks the inputs give a quotient
            // of 3.
            report.Add(HuiChuan.KeywordReportHour.CPC, CalHelper.GetExcept(data.Cost, data.Click, 4), false);
            // CPM passes Cost * 1000 and Display; for a cost of 5 over 2000 displays the inputs
            // are 5000 and 2000, giving 2.5.
            report.Add(HuiChuan.KeywordReportHour.CPM, CalHelper.GetExcept(data.Cost * 1000, data.Display, 4), false);
            // Only the report row is returned; the keyword row reaches the caller through the out
            // parameter.
            return report;
        }

        /// <summary>
        /// 汇川搜索词报表事件
        /// </summary>
        [METHOD(OPTIONS.NoInlining)] public int SearchwordHourReportEvent(Auth auth, params SearchwordHourReport[] datas) {
            // list collects one hourly report row per input and columns one search word row per
            // input, with no de-duplication. The four dictionaries key plan, group, idea and
            // keyword rows by id, so each id yields one row per batch.
            List<Parameters> list = new List<Parameters>();
            List<Parameters> columns = new List<Parameters>();
            Dictionary<long, Parameters> pList = new Dictionary<long, Parameters>();
            Dictionary<long, Parameters> gList = new Dictionary<long, Parameters>();
            Dictionary<long, Parameters> iList = new Dictionary<long, Parameters>();
            Dictionary<long, Parameters> kList = new Dictionary<long, Parameters>();
            foreach (SearchwordHourReport v in datas) {
                // The same dictionaries go to every call, so the first input carrying an id
                // decides that row's names. Later inputs with the same id but other names do not
                // overwrite it.
                list.Add(GetSearchwordHourParameters(auth.AccountId, v, out var o, pList, gList, iList, kList));
                columns.Add(o);
            }
            // The && chain runs in order: search words, plans, groups, ideas, keywords. It stops
            // at the first insert that returns -1. Inserts that already ran are not undone here,
            // and the report rows are then not written. Insert-or-ignore leaves rows that already
            // exist in place.
            if (HuiChuan.SearchwordList.InsertOrIgnore(columns.ToArray()).ExecuteNonQuery(eAuth(auth)) != -1 &&
                HuiChuan.PlanList.InsertOrIgnore(pList.Values.ToArray()).ExecuteNonQuery(eAuth(auth)) != -1 &&
                HuiChuan.GroupList.InsertOrIgnore(gList.Values.ToArray()).ExecuteNonQuery(eAuth(auth)) != -1 &&
                HuiChuan.IdeaList.InsertOrIgnore(iList.Values.ToArray()).ExecuteNonQuery(eAuth(auth)) != -1 &&
                HuiChuan.KeywordList.InsertOrIgnore(kList.Values.ToArray()).ExecuteNonQuery(eAuth(auth)) != -1) {
                // The method's result is whatever ExecuteNonQuery returns for the hourly report
                // insert.
                return HuiChuan.SearchwordReportHour.Insert(list.ToArray()).ExecuteNonQuery(eAuth(auth));
            }
            // -1 tells the caller that one of the list inserts returned -1 and no report rows were
            // written.
            return -1;
        }

        /// <summary>
        /// Adds any group, plan, idea or keyword not yet in the batch dictionaries. It hands back
        /// the search word row through word and returns the hourly report row.
        /// </summary>
        [METHOD(OPTIONS.NoInlining)] private Parameters GetSearchwordHourParameters(long accountId, SearchwordHourReport data, out Parameters word, Dictionary<long, Parameters> pList, Dictionary<long, Parameters> gList, Dictionary<long, Parameters> iList, Dictionary<long, Parameters> kList) {
            if (!gList.ContainsKey(data.GroupId)) {
                // Only the group row carries the account id. Plan rows link to a group, and idea
                // and keyword rows link to both plan and group.
                gList.Add(data.GroupId, new Parameter[] {
                      HuiChuan.GroupList.AccountId == accountId
                    , HuiChuan.GroupList.GroupId == data.GroupId
                    , HuiChuan.GroupList.GroupName == data.GroupName
                });
            }
            if (!pList.ContainsKey(data.PlanId)) {
                pList.Add(data.PlanId, new Parameter[] {
                      HuiChuan.PlanList.GroupId == data.GroupId
                    , HuiChuan.PlanList.PlanId == data.PlanId
                    , HuiChuan.PlanList.PlanName == data.PlanName
                });
            }
            // Null idea title or description becomes an empty string for the idea list row. The
            // report row's IdeaTitle at the builder below takes data.IdeaTitle as it is, without
            // this substitution.
            if (!iList.ContainsKey(data.IdeaId)) {
                iList.Add(data.IdeaId, new Parameter[] {
                      HuiChuan.IdeaList.PlanId == data.PlanId
                    , HuiChuan.IdeaList.GroupId == data.GroupId
                    , HuiChuan.IdeaList.IdeaId == data.IdeaId
                    , HuiChuan.IdeaList.Title == (data.IdeaTitle??string.Empty)
                    , HuiChuan.IdeaList.Description == (data.IdeaDesc1??string.Empty)
                });
            }
            // Keyword rows are keyed by KeywordId alone, so the same id under two plans keeps only
            // the first plan and group seen.
            if (!kList.ContainsKey(data.KeywordId)) {
                kList.Add(data.KeywordId, new Parameter[] {
                      HuiChuan.KeywordList.PlanId == data.PlanId
                    , HuiChuan.KeywordList.GroupId == data.GroupId
                    , HuiChuan.KeywordList.KeywordId == data.KeywordId
                    , HuiChuan.KeywordList.Keyword == data.Keyword
                });
            }

            MDate rDate = Tools.GetDate(data.Date);
            // The search word row records only the Day part of the date, Device 0, the ids, the
            // word and its match type. Repeats within a batch are all passed to InsertOrIgnore.
            word = new Parameter[] {
                  HuiChuan.SearchwordList.Day == rDate.Day
                , HuiChuan.SearchwordList.Device == 0
                , HuiChuan.SearchwordList.PlanId == data.PlanId
                , HuiChuan.SearchwordList.GroupId == data.GroupId
                , HuiChuan.SearchwordList.KeywordId == data.KeywordId
                , HuiChuan.SearchwordList.IdeaId == data.IdeaId
                , HuiChuan.SearchwordList.Searchword == data.Searchword
                , HuiChuan.SearchwordList.MatchType == data.MatchType
            };
            // The hourly report row repeats the ids and texts alongside the measures, so it can be
            // read without joining the list tables.
            ParameterArray r = new ParameterArray();
            r.Add(HuiChuan.SearchwordReportHour.GroupId, data.GroupId, false);
            r.Add(HuiChuan.SearchwordReportHour.PlanId, data.PlanId, false);
            r.Add(HuiChuan.SearchwordReportHour.KeywordId, data.KeywordId, false);
            r.Add(HuiChuan.SearchwordReportHour.Keyword, data.Keyword, false);
            r.Add(HuiChuan.SearchwordReportHour.IdeaId, data.IdeaId, false);
            r.Add(HuiChuan.SearchwordReportHour.IdeaTitle, data.IdeaTitle, false);
            r.Add(HuiChuan.SearchwordReportHour.Searchword, data.Searchword, false);
            r.Add(HuiChuan.SearchwordReportHour.MatchType, data.MatchType, false);
            r.Add(HuiChuan.SearchwordReportHour.PlanStatus, data.PlanStatus, false);
            r.Add(HuiChuan.SearchwordReportHour.PcDestinationUrl, data.PcDestinationUrl, false);
            // The mobile URL column is filled from data.MbDestinationUrl.
            r.Add(HuiChuan.SearchwordReportHour.MobileDestinationUrl, data.MbDestinationUrl, false);
            r.Add(HuiChuan.SearchwordReportHour.Hour, data.Hour, false);
            r.Add(HuiChuan.SearchwordReportHour.Year, rDate.Year, false);
            r.Add(HuiChuan.SearchwordReportHour.Month, rDate.Month, false);
            r.Add(HuiChuan.SearchwordReportHour.Day, rDate.Day, false);
            r.Add(HuiChuan.SearchwordReportHour.Week, rDate.Week, false);
            r.Add(HuiChuan.SearchwordReportHour.Device, 0, false);
            r.Add(HuiChuan.SearchwordReportHour.Display, data.Display, false);
            r.Add(HuiChuan.SearchwordReportHour.Click, data.Click, false);
            r.Add(HuiChuan.SearchwordReportHour.Cost, data.Cost, false);
            // CTR, CPC and CPM use the same inputs and third argument as in the keyword hour
            // builder.
            r.Add(HuiChuan.SearchwordReportHour.CTR, CalHelper.GetExcept(data.Click * 100, data.Display, 4), false);
            r.Add(HuiChuan.SearchwordReportHour.CPC, CalHelper.GetExcept(data.Cost, data.Click, 4), false);
            r.Add(HuiChuan.SearchwordReportHour.CPM, CalHelper.GetExcept(data.Cost * 1000, data.Display, 4), false);
            return r;
        }

        /// <summary>
        /// OCPC付费情况(计划级)
        /// </summary>
        [METHOD(OPTIONS.NoInlining)] public int OcpcPaidReportEvent(Auth auth, params QuaveNor.Feed.Lanmenia.Model.OcpcPaidReport[] datas) {
            // Each input yields one plan row and one payment row. Unlike the search word event,
            // plan rows are not de-duplicated here, so repeated plan ids all go to InsertOrIgnore.
            List<Parameters> list = new List<Parameters>();
            List<Parameters> columns = new List<Parameters>();
            foreach (QuaveNor.Feed.Lanmenia.Model.OcpcPaidReport v in datas) {
                list.Add(GetOcpcPaidParameters(v, out var o));
                columns.Add(o);
            }
            // This check treats any negative result as failure, where the search word event checks
            // only for -1. On failure no payment rows are written and -1 is returned.
            if (HuiChuan.PlanList.InsertOrIgnore(columns.ToArray()).ExecuteNonQuery(eAuth(auth)) >= 0) {
                return HuiChuan.OcpcPaidReport.Insert(list.ToArray()).ExecuteNonQuery(eAuth(auth));
            }
            return -1;
        }

        /// <summary>
        /// Builds the plan list row as the out value and returns the plan-level payment row. All
        /// seven-day and payment figures are copied from data as given, none derived here.
        /// </summary>
        [METHOD(OPTIONS.NoInlining)] private Parameters GetOcpcPaidParameters(QuaveNor.Feed.Lanmenia.Model.OcpcPaidReport data, out ParameterArray plan) {
            plan = new ParameterArray();
            plan.Add(HuiChuan.PlanList.GroupId, data.GroupId, false);
            plan.Add(HuiChuan.PlanList.PlanId, data.PlanId, false);
            plan.Add(HuiChuan.PlanList.PlanName, data.PlanName, false);
            MDate date = Tools.GetDate(data.Date);
            ParameterArray report = new ParameterArray();
            // Device is fixed at 0. The date parts come from Tools.GetDate, as in the other
            // builders.
            report.Add(HuiChuan.OcpcPaidReport.Device, 0, false);
            report.Add(HuiChuan.OcpcPaidReport.Year, date.Year, false);
            report.Add(HuiChuan.OcpcPaidReport.Month, date.Month, false);
            report.Add(HuiChuan.OcpcPaidReport.Week, date.Week, false);
            report.Add(HuiChuan.OcpcPaidReport.Day, date.Day, false);
            report.Add(HuiChuan.OcpcPaidReport.PlanId, data.PlanId, false);
            report.Add(HuiChuan.OcpcPaidReport.PaidDateRange, data.PaidDateRange, false);
            report.Add(HuiChuan.OcpcPaidReport.SevenDayConsume, data.SevenDayConsume, false);
            report.Add(HuiChuan.OcpcPaidReport.SevenDayConversion, data.SevenDayConversion, false);
            report.Add(HuiChuan.OcpcPaidReport.SevenDayRatio, data.SevenDayRatio, false);
            report.Add(HuiChuan.OcpcPaidReport.SevenDayCost, data.SevenDayCost, false);
            report.Add(HuiChuan.OcpcPaidReport.PaidType, data.PaidType, false);
            report.Add(HuiChuan.OcpcPaidReport.AcceptAmount, data.AcceptAmount, false);
            report.Add(HuiChuan.OcpcPaidReport.PaidState, data.PaidState, false);
            report.Add(HuiChuan.OcpcPaidReport.Amount, data.Amount, false);
            report.Add(HuiChuan.OcpcPaidReport.PaidRate, data.PaidRate, false);
            report.Add(HuiChuan.OcpcPaidReport.PaidReason, data.PaidReason, false);
            return report;
        }

        /// <summary>
        /// OCPC付费已扣费
        /// </summary>
        [METHOD(OPTIONS.NoInlining)] public int OcpcPayCostReportEvent(Auth auth, params QuaveNor.Feed.Lanmenia.Model.OcpcPayCostReport[] datas) {
            // No list rows are written for this report. Each input maps to one charged-cost row,
            // and the insert result is returned directly.
            List<Parameters> list = new List<Parameters>();
            foreach (QuaveNor.Feed.Lanmenia.Model.OcpcPayCostReport v in datas) {
                list.Add(GetOcpcPayCostParameters(v));
            }
            return HuiChuan.OcpcPayCostReport.Insert(list.ToArray()).ExecuteNonQuery(eAuth(auth));
        }

        [METHOD(OPTIONS.NoInlining)] private Parameters GetOcpcPayCostParameters(QuaveNor.Feed.Lanmenia.Model.OcpcPayCostReport data) {
            MDate date = Tools.GetDate(data.Date);
            ParameterArray report = new ParameterArray();
            // PlatId is written as the constant 8 for every row rather than taken from auth.Plat.
            report.Add(HuiChuan.OcpcPayCostReport.PlatId, 8, false);
            report.Add(HuiChuan.OcpcPayCostReport.Device, 0, false);
            report.Add(HuiChuan.OcpcPayCostReport.Year, date.Year, false);
            report.Add(HuiChuan.OcpcPayCostReport.Month, date.Month, false);
            report.Add(HuiChuan.OcpcPayCostReport.Week, date.Week, false);
            report.Add(HuiChuan.OcpcPayCostReport.Day, date.Day, false);
            // AccountId comes from each report item rather than from auth, so one batch can hold
            // rows for several accounts.
            report.Add(HuiChuan.OcpcPayCostReport.AccountId, data.AccountId, false);
            report.Add(HuiChuan.OcpcPayCostReport.PaidConsume, data.PaidConsume, false);
            return report;
        }

        /// <summary>
        /// 重置报表索引
        /// </summary>
        [METHOD(OPTIONS.NoInlining)] public void ResetReportIndexEvent(Auth auth, DateTime sDate, DateTime eDate, params EReportType[] datas) {
            // Reads the stored index for each requested type. Passing null reads all types for the
            // account. All comparisons below use the Date part only, so time of day is ignored.
            Dictionary<EReportType, ReportIndex> indexes = GetReportIndexEvent(auth, datas);
            List<EReportType> removes = new List<EReportType>();
            List<ReportIndex> updates = new List<ReportIndex>();
            foreach (KeyValuePair<EReportType, ReportIndex> v in indexes) {
                // The span starts before the stored start and ends inside the stored range. The
                // index keeps its later part: stored days 5 to 20 reset with days 1 to 8 becomes
                // days 9 to 20. An eDate equal to the stored start moves the start by one day.
                if (sDate.Date < v.Value.ReportStart.Date && eDate.Date < v.Value.ReportEnd.Date && eDate.Date >= v.Value.ReportStart.Date) {
                    v.Value.ReportStart = eDate.Date.AddDays(1);
                    removes.Add(v.Key);
                    updates.Add(v.Value);
                    continue;
                }
                // The span starts inside the stored range and runs past its end. The index keeps
                // its earlier part: stored days 5 to 20 reset with days 15 to 25 becomes days 5 to
                // 14.
                if (sDate.Date > v.Value.ReportStart.Date && eDate.Date > v.Value.ReportEnd.Date && sDate.Date <= v.Value.ReportEnd.Date) {
                    v.Value.ReportEnd = sDate.Date.AddDays(-1);
                    removes.Add(v.Key);
                    updates.Add(v.Value);
                    continue;
                }
                // The span lies within the stored range, or covers it. The index is only deleted,
                // not rewritten, so resetting days 8 to 12 of a 5 to 20 index drops the whole
                // index rather than splitting it. Indexes that do not overlap the span fall
                // through every branch unchanged.
                if ((sDate.Date >= v.Value.ReportStart.Date && eDate.Date <= v.Value.ReportEnd.Date)
                    || (sDate.Date <= v.Value.ReportStart.Date && eDate.Date >= v.Value.ReportEnd.Date)) {
                    removes.Add(v.Key);
                }
            }
            // The delete runs only when at least one type is affected. Trimmed entries keep the
            // CreateTime and UpdateTime read from the database, since the array overload writes
            // them from the objects.
            if (removes.Count > 0) {
                DeleteReportIndexEvent(auth, removes.ToArray());
            }
            // Trimmed entries are written back through Insert; their old rows were deleted above,
            // so each replaces the stored row for its type rather than duplicating it.
            SetReportIndexEvent(auth, updates.ToArray());
        }

        /// <summary>
        /// 获取报表索引
        /// </summary>
        [METHOD(OPTIONS.NoInlining)] public Dictionary<EReportType, ReportIndex> GetReportIndexEvent(Auth auth, EReportType[] datas) {
            // Rtype is selected as well because several types may come back and each row must be
            // mapped to its key.
            Command cmd = HuiChuan.UserAccountReportIndex.Select(new SqlColumn[] {
                  HuiChuan.UserAccountReportIndex.ReportStart
                , HuiChuan.UserAccountReportIndex.ReportEnd
                , HuiChuan.UserAccountReportIndex.CreateTime
                , HuiChuan.UserAccountReportIndex.UpdateTime
                , HuiChuan.UserAccountReportIndex.Rtype
            });
            // Rows are always scoped to the caller's platform and account.
            cmd.WhereBuilder = HuiChuan.UserAccountReportIndex.PlatId == (int)auth.Plat & HuiChuan.UserAccountReportIndex.AccountId == auth.AccountId;
            if (datas != null) {
                // The Rtype condition is built from the integer codes of the requested types.
                // Unlike DeleteReportIndexEvent, a non-null empty array still adds the condition.
                cmd.WhereBuilder &= HuiChuan.UserAccountReportIndex.Rtype == datas.Select(x => (int)x).ToArray();
            }
            DataReader reader = cmd.ExecuteDataReader(eAuth(auth));
            Dictionary<EReportType, ReportIndex> result = new Dictionary<EReportType, ReportIndex>();
            foreach (DataReaderItem item in reader.Read()) {
                // The stored integer is cast back to EReportType. A code with no named member
                // still becomes an enum value.
                EReportType rType = (EReportType)(int)item[HuiChuan.UserAccountReportIndex.Rtype];
                // Assigning by key means a second row for the same type replaces the first instead
                // of throwing. PlatId and AccountId are taken from auth, not from the row.
                result[rType] = new ReportIndex() {
                      PlatId = (int)auth.Plat
                    , AccountId = auth.AccountId
                    , RType = rType
                    , ReportStart = (DateTime)item[HuiChuan.UserAccountReportIndex.ReportStart]
                    , ReportEnd = (DateTime)item[HuiChuan.UserAccountReportIndex.ReportEnd]
                    , CreateTime = (DateTime)item[HuiChuan.UserAccountReportIndex.CreateTime]
                    , UpdateTime = (DateTime)item[HuiChuan.UserAccountReportIndex.UpdateTime]
                };
            }
            return result;
        }

        /// <summary>
        /// 获取报表索引
        /// </summary>
        [METHOD(OPTIONS.NoInlining)] public ReportIndex GetReportIndexEvent(Auth auth, EReportType data) {
            // Rtype is not selected because the requested type is already known and copied into
            // the result.
            Command cmd = HuiChuan.UserAccountReportIndex.Select(new SqlColumn[] {
                  HuiChuan.UserAccountReportIndex.ReportStart
                , HuiChuan.UserAccountReportIndex.ReportEnd
                , HuiChuan.UserAccountReportIndex.CreateTime
                , HuiChuan.UserAccountReportIndex.UpdateTime
            });
            cmd.WhereBuilder = HuiChuan.UserAccountReportIndex.PlatId == (int)auth.Plat & HuiChuan.UserAccountReportIndex.AccountId == auth.AccountId & HuiChuan.UserAccountReportIndex.Rtype == (int)data;
            IEnumerable<DataReaderItem> rows = cmd.ExecuteDataReader(eAuth(auth)).Read();
            // With no stored row the method returns null, so callers must check for it. When
            // several rows match, only the first is used.
            if (rows.Count() <= 0) {
                return null;
            }
            DataReaderItem item = rows.First();
            return new ReportIndex() {
                  PlatId = (int)auth.Plat
                , AccountId = auth.AccountId
                , RType = data
                , ReportStart = (DateTime)item[HuiChuan.UserAccountReportIndex.ReportStart]
                , ReportEnd = (DateTime)item[HuiChuan.UserAccountReportIndex.ReportEnd]
                , CreateTime = (DateTime)item[HuiChuan.UserAccountReportIndex.CreateTime]
                , UpdateTime = (DateTime)item[HuiChuan.UserAccountReportIndex.UpdateTime]
            };
        }

        /// <summary>
        /// 保存报表索引
        /// </summary>
        [METHOD(OPTIONS.NoInlining)] public int SetReportIndexEvent(Auth auth, ReportIndex[] datas) {
            // An empty array returns 0 without a database call.
            if (datas.Length == 0) {
                return 0;
            }
            List<Parameters> list = new List<Parameters>();
            foreach (ReportIndex v in datas) {
                list.Add(GetReportIndexParameters(v));
            }
            // This is a plain Insert, not insert-or-ignore. ResetReportIndexEvent deletes the old
            // rows for these types before calling it.
            return HuiChuan.UserAccountReportIndex.Insert(list.ToArray()).ExecuteNonQuery(eAuth(auth));
        }

        /// <summary>
        /// 保存报表索引
        /// </summary>
        [METHOD(OPTIONS.NoInlining)] public int SetReportIndexEvent(Auth auth, EReportType data, DateTime sDate, DateTime eDate, DateTime? cDate) {
            // now is read once, so when cDate is null CreateTime and UpdateTime get the same
            // value. A caller updating an index can pass the old creation time in cDate to keep
            // it.
            DateTime now = DateTime.Now;
            return HuiChuan.UserAccountReportIndex.Insert(new Parameters[] {
                GetReportIndexParameters(new ReportIndex() {
                      PlatId = (int)auth.Plat
                    , AccountId = auth.AccountId
                    , RType = data
                    , ReportStart = sDate
                    , ReportEnd = eDate
                    , CreateTime = cDate.HasValue ? cDate.Value : now
                    , UpdateTime = now
                })
            }).ExecuteNonQuery(eAuth(auth));
        }

        /// <summary>
        /// Maps a ReportIndex to its seven columns. RType is passed as the enum value itself,
        /// whereas the queries compare Rtype against int casts.
        /// </summary>
        [METHOD(OPTIONS.NoInlining)] private Parameters GetReportIndexParameters(ReportIndex data) {
            ParameterArray index = new ParameterArray();
            index.Add(HuiChuan.UserAccountReportIndex.PlatId, data.PlatId, false);
            index.Add(HuiChuan.UserAccountReportIndex.AccountId, data.AccountId, false);
            index.Add(HuiChuan.UserAccountReportIndex.Rtype, data.RType, false);
            index.Add(HuiChuan.UserAccountReportIndex.ReportStart, data.ReportStart, false);
            index.Add(HuiChuan.UserAccountReportIndex.ReportEnd, data.ReportEnd, false);
            index.Add(HuiChuan.UserAccountReportIndex.UpdateTime, data.UpdateTime, false);
            index.Add(HuiChuan.UserAccountReportIndex.CreateTime, data.CreateTime, false);
            return index;
        }

        /// <summary>
        /// 删除报表索引
        /// </summary>
        [METHOD(OPTIONS.NoInlining)] public int DeleteReportIndexEvent(Auth auth, EReportType[] datas) {
            // The delete is always scoped to this platform and account. A null or empty array adds
            // no Rtype condition.
            WhereBuilder where = HuiChuan.UserAccountReportIndex.PlatId == (int)auth.Plat & HuiChuan.UserAccountReportIndex.AccountId == auth.AccountId;
            if (datas != null && datas.Length > 0)
                where = where & HuiChuan.UserAccountReportIndex.Rtype == datas.Select(x => (int)x).ToArray();
            // With no Rtype condition this deletes every index row for the account.
            // ResetReportIndexEvent only calls it after collecting at least one type.
            return HuiChuan.UserAccountReportIndex.Delete(where).ExecuteNonQuery(eAuth(auth));
        }

        /// <summary>
        /// 统计报表
        /// </summary>
        [METHOD(OPTIONS.NoInlining)] public int StatisReportEvent(Auth auth, EReportType rType, DateTime startDate, DateTime endDate) {
            // Each report type goes to its own statistics method with the same auth and date
            // range, and that method's result is returned.
            switch (rType) {
                case EReportType.Account:
                    return StatisAccount(auth, startDate, endDate);
                case EReportType.Plan:
                    return StatisPlan(auth, startDate, endDate);
                case EReportType.Group:
                    return StatisGroup(auth, startDate, endDate);
                case EReportType.Idea:
                    return StatisIdea(auth, startDate, endDate);
                case EReportType.Keyword:
                    return StatisKeyword(auth, startDate, endDate);
                case EReportType.Searchword:
                    return StatisSearchword(auth, startDate, endDate);
                case EReportType.Datalink:
                    return StatisDatalink(auth, startDate, endDate);
                case EReportType.DatalinkGroupHour:
                    return StatisDatalinkGroupHour(auth, startDate, endDate);
                case EReportType.DatalinkGroupCity:
                    return StatisDatalinkGroupCity(auth, startDate, endDate);
                // Account region and city types share StatisAccountRegion, and group region and
                // city types share StatisGroupRegion.
                case EReportType.AccountRegion:
                case EReportType.AccountCity:
                    return StatisAccountRegion(auth, startDate, endDate);
                case EReportType.GroupRegion:
                case EReportType.GroupCity:
                    return StatisGroupRegion(auth, startDate, endDate);
                case EReportType.AccountHour:
                    return StatisAccountHour(auth, startDate, endDate);
                case EReportType.GroupHour:
                    return StatisGroupHour(auth, startDate, endDate);
                // Types with no case, such as those for OCPC reports, return 0 without calling
                // anything.
                default:
                    return 0;
            }
        }
    }
}
