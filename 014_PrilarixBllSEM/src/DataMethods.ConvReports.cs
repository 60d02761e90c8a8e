/*
 * Converts batches of ad report rows into parameter rows and writes them to the report tables of
 * the database that GetDbIndex picks for the given auth. Each public Event method passes every
 * item through a private Build helper, which returns the main report row and hands back rows for
 * list and aggregate tables through out arguments or dictionaries. Each method writes the
 * dependent rows first and returns -1 as soon as one of those statements fails its check. Only
 * then does it insert the main report and return that statement's result. For EPlatform.百度
 * searchword rows, keyword ids are resolved or generated before any row is built.
 */
namespace Prilarix.BllSEM
{
    using System;
    using System.Collections.Generic;
    using QuaveNor;
    using QuaveNor.Model;
    using Prilarix.Common;
    using QuaveNor.Model;
    using System.Linq;
    using Prilarix.Data.V3;
    using EPlatform = Prilarix.Common.EPlatform;

    public partial class DataMethods
    {
        /// <summary>
        /// Writes one KeywordList row and one KeywordReportHour row per item, with the list rows
        /// first. If the KeywordList statement returns a negative value, the hour report is not
        /// inserted and the method returns -1. Otherwise it returns the KeywordReportHour
        /// statement's result.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Int32 KeywordHourReportEvent(Auth auth, params KeywordHourReport[] datas)
        {
            // Both lists stay index-aligned: element i of each comes from datas[i], built in the
            // same call.
            var pKeywordReportHour = new List<Parameters>();
            var pKeyword = new List<Parameters>();

            foreach (var item in datas)
            {
                ParameterArray ap;
                // Every item is built with the same platform, taken from auth rather than from the
                // item.
                pKeywordReportHour.Add(BuildKeywordHourParameters((Prilarix.Common.EPlatform)auth.Plat, item, out ap));
                pKeyword.Add(ap);
            }

            //插入Keyword列表
            if (Prilarix.Data.V3.ReportTables.KeywordList
                    .Insert(pKeyword.ToArray())
                    .ExecuteNonQuery(GetDbIndex(auth)) < 0)
                return -1;

            //插入小时报表
            return Prilarix.Data.V3.ReportTables.KeywordReportHour
                .Insert(pKeywordReportHour.ToArray())
                .ExecuteNonQuery(GetDbIndex(auth));
        }

        /// <summary>
        /// Returns the KeywordReportHour row: the shared report columns that
        /// tableReportEventParamters gives for this table and platform, plus KeywordId. The out
        /// array carries the matching KeywordList row. Both use r.KeywordId, so the hour row and
        /// its list row share one id.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        Parameters BuildKeywordHourParameters(EPlatform plat, KeywordHourReport r, out ParameterArray ap)
        {
            ap = new ParameterArray();
            ap.Add(Prilarix.Data.V3.ReportTables.KeywordList.PlanId, r.PlanId);
            ap.Add(Prilarix.Data.V3.ReportTables.KeywordList.GroupId, r.GroupId);
            ap.Add(Prilarix.Data.V3.ReportTables.KeywordList.KeywordId, r.KeywordId);
            ap.Add(Prilarix.Data.V3.ReportTables.KeywordList.Keyword, r.Keyword);

            var p = tableReportEventParamters(Prilarix.Data.V3.ReportTables.KeywordReportHour, plat, r);
            p.Add(Prilarix.Data.V3.ReportTables.KeywordReportHour.KeywordId, r.KeywordId);
            return p;
        }

        /// <summary>
        /// Inserts searchword reports together with the searchword, plan, group, idea and keyword
        /// list rows they refer to. For EPlatform.百度 it first gives each item a KeywordId, either
        /// reusing one already stored for the same plan, group and keyword text or generating a
        /// negative one. Returns the SearchwordReport insert result, or -1 if any earlier statement
        /// returned -1.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Int32 SearchwordReportEvent(Auth auth, params SearchwordReport[] datas)
        {
            var sqls = new List<Parameters>();
            var pList = new List<Parameters>();
            // These maps deduplicate list rows within one call. The first item with a given id
            // decides the name or text columns, and later items with that id add nothing.
            var mapPlan = new Dictionary<long, Parameters>();
            var mapGroup = new Dictionary<long, Parameters>();
            var mapIdea = new Dictionary<long, Parameters>();
            var mapKeyword = new Dictionary<long, Parameters>();

            //填入keywordId为负数的keywordReport
            if ((EPlatform)auth.Plat == EPlatform.百度)
            {
                // dic holds a per-day counter keyed by the yyyyMMdd string. dicFromMySql maps a
                // plan_group_keyword key to the KeywordId stored for it. usedTempIds stays null
                // until the first item with no stored match.
                var dic = new Dictionary<String, Int64>();
                var dicFromMySql = new Dictionary<String, Int64>();
                HashSet<long> usedTempIds = null;
                var query = Prilarix.Data.V3.ReportTables.KeywordList
                                    .Select(Prilarix.Data.V3.ReportTables.KeywordList.PlanId,
                                        Prilarix.Data.V3.ReportTables.KeywordList.GroupId,
                                        Prilarix.Data.V3.ReportTables.KeywordList.KeywordId,
                                        Prilarix.Data.V3.ReportTables.KeywordList.Keyword);
                query.WhereBuilder = Prilarix.Data.V3.ReportTables.KeywordList.PlanId == datas.Select(o => (Prilarix.Data.V3.Value)o.PlanId).ToArray()
                                        & Prilarix.Data.V3.ReportTables.KeywordList.GroupId == datas.Select(o => (Prilarix.Data.V3.Value)o.GroupId).ToArray()
                                        & Prilarix.Data.V3.ReportTables.KeywordList.Keyword == datas.Select(o => (Prilarix.Data.V3.Value)o.Keyword).ToArray();
                foreach (var r in query
                                .ExecuteDataReader(GetDbIndex(auth))
                                .Read())
                {
                    // The key is PlanId, GroupId and keyword text joined by underscores; plan 7,
                    // group 42 and keyword "shoes" give "7_42_shoes". The stored id is read as a
                    // string and converted with 0L as the default. When two rows share a key, the
                    // one read last wins.
                    dicFromMySql[$"{r[Prilarix.Data.V3.ReportTables.KeywordList.PlanId]}_{r[Prilarix.Data.V3.ReportTables.KeywordList.GroupId]}_{r[Prilarix.Data.V3.ReportTables.KeywordList.Keyword]}"] = MyConvert.ToLong((string)r[Prilarix.Data.V3.ReportTables.KeywordList.KeywordId], 0L);
                }

                foreach (var item in datas)
                {
                    Int64 repeated;
                    if (dicFromMySql.TryGetValue($"{item.PlanId}_{item.GroupId}_{item.Keyword}", out repeated))
                    {
                        item.KeywordId = repeated;
                    }
                    else
                    {
                        var date = item.Date.ToString("yyyyMMdd");
                        if (dic.ContainsKey(date))
                        {
                            dic[date] = dic[date] + 1;
                        }
                        else
                        {
                            dic[date] = MyConvert.ToLong(date, 0L) * 1000000 + 1;
                        }

                        // The sign is flipped so that generated ids never coincide with the
                        // positive ids the platform assigns. The counter in dic only lives for
                        // this call, so a later call on the same date starts again from the first
                        // suffix and steps past ids already stored in KeywordList.
                        // The negative ids already in KeywordList are read in one query, on the
                        // first unmatched term, rather than one query per candidate id.
                        if (usedTempIds == null)
                        {
                            // This loads once per call and covers every negative KeywordId in the
                            // table, whatever its date or plan. Ids generated in this call are not
                            // added to it. They stay distinct because the counter for a day only
                            // moves forward.
                            usedTempIds = new HashSet<long>();
                            var idQuery = Prilarix.Data.V3.ReportTables.KeywordList
                                                .Select(Prilarix.Data.V3.ReportTables.KeywordList.KeywordId);
                            idQuery.WhereBuilder = Prilarix.Data.V3.ReportTables.KeywordList.KeywordId < 0;
                            foreach (var r in idQuery
                                            .ExecuteDataReader(GetDbIndex(auth))
                                            .Read())
                            {
                                usedTempIds.Add(MyConvert.ToLong((string)r[Prilarix.Data.V3.ReportTables.KeywordList.KeywordId], 0L));
                            }
                        }
                        // If -(D*1000000+1) and -(D*1000000+2) are already stored, the counter
                        // moves on to D*1000000+3, and the item gets -(D*1000000+3).
                        while (usedTempIds.Contains(dic[date] * -1))
                        {
                            dic[date] = dic[date] + 1;
                        }
                        item.KeywordId = dic[date] * -1;
                    }
                }
            }

            // This must run after the id resolution above, so that the KeywordList map and the
            // report rows see the final KeywordId. For other platforms, the KeywordId supplied
            // with each item is used unchanged.
            foreach (var item in datas)
            {
                Parameters ap;
                // The plan list rows take their AccountId from auth, not from the item.
                sqls.Add(BuildSearchwordParameters((Prilarix.Common.EPlatform)auth.Plat, auth.AccountId, item, out ap, mapPlan, mapGroup, mapIdea, mapKeyword));
                pList.Add(ap);
            }


            // SearchwordList gets a plain Insert, and the four list tables use InsertOrIgnore so
            // that rows already stored are skipped rather than failing. The && chain stops at the
            // first statement that returns exactly -1, and the statements after it are not run.
            // Unlike the other methods, the test here is != -1, not < 0 or >= 0.
            if (Prilarix.Data.V3.ReportTables.SearchwordList
                    .Insert(pList.ToArray())
                    .ExecuteNonQuery(GetDbIndex(auth)) != -1
                && Prilarix.Data.V3.ReportTables.PlanList.InsertOrIgnore(mapPlan.Values.ToArray())
                    .ExecuteNonQuery(GetDbIndex(auth)) != -1
                && Prilarix.Data.V3.ReportTables.GroupList.InsertOrIgnore(mapGroup.Values.ToArray())
                    .ExecuteNonQuery(GetDbIndex(auth)) != -1
                && Prilarix.Data.V3.ReportTables.IdeaList.InsertOrIgnore(mapIdea.Values.ToArray())
                    .ExecuteNonQuery(GetDbIndex(auth)) != -1
                && Prilarix.Data.V3.ReportTables.KeywordList.InsertOrIgnore(mapKeyword.Values.ToArray())
                    .ExecuteNonQuery(GetDbIndex(auth)) != -1
                )
            {
                return Prilarix.Data.V3.ReportTables.SearchwordReport
                    .Insert(sqls.ToArray())
                    .ExecuteNonQuery(GetDbIndex(auth));
            }

            // Reached when one of the prerequisite statements returned -1. SearchwordReport is
            // then not inserted.
            return -1;
        }

        /// <summary>
        /// Adds a list row to each of the four maps when its id is new, sets the SearchwordList row
        /// through the out argument, and returns the SearchwordReport row. All rows come from the
        /// same item r.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        Parameters BuildSearchwordParameters(EPlatform plat, long accountId, SearchwordReport r, out Parameters pSearchwordReport,
            Dictionary<long, Parameters> mapPlan,
            Dictionary<long, Parameters> mapGroup,
            Dictionary<long, Parameters> mapIdea,
            Dictionary<long, Parameters> mapKeyword)
        {
            //planList
            if (!mapPlan.ContainsKey(r.PlanId))
            {
                // PlanList rows are keyed only by PlanId, and they carry the account id that the
                // caller passed in.
                mapPlan.Add(r.PlanId, new Parameter[]
                {
                    Prilarix.Data.V3.ReportTables.PlanList.AccountId == accountId,
                    Prilarix.Data.V3.ReportTables.PlanList.PlanId == r.PlanId,
                    Prilarix.Data.V3.ReportTables.PlanList.PlanName == r.PlanName,
                });
            }

            //groupList
            if (!mapGroup.ContainsKey(r.GroupId))
            {
                mapGroup.Add(r.GroupId, new Parameter[]
                {
                    Prilarix.Data.V3.ReportTables.GroupList.PlanId == r.PlanId,
                    Prilarix.Data.V3.ReportTables.GroupList.GroupId == r.GroupId,
                    Prilarix.Data.V3.ReportTables.GroupList.GroupName == r.GroupName,
                });
            }

            //ideaList
            if (!mapIdea.ContainsKey(r.IdeaId))
            {
                // Null idea title and description texts are stored as empty strings, not null.
                mapIdea.Add(r.IdeaId, new Parameter[]
                {
                    Prilarix.Data.V3.ReportTables.IdeaList.PlanId == r.PlanId,
                    Prilarix.Data.V3.ReportTables.IdeaList.GroupId == r.GroupId,
                    Prilarix.Data.V3.ReportTables.IdeaList.IdeaId == r.IdeaId,
                    Prilarix.Data.V3.ReportTables.IdeaList.Title == (r.IdeaTitle ?? String.Empty),
                    Prilarix.Data.V3.ReportTables.IdeaList.Description1 == (r.IdeaDesc1 ?? String.Empty),
                    Prilarix.Data.V3.ReportTables.IdeaList.Description2 == (r.IdeaDesc2 ?? String.Empty),
                });
            }

            //keywordList
            if (!mapKeyword.ContainsKey(r.KeywordId))
            {
                mapKeyword.Add(r.KeywordId, new Parameter[]
                {
                    Prilarix.Data.V3.ReportTables.KeywordList.PlanId == r.PlanId,
                    Prilarix.Data.V3.ReportTables.KeywordList.GroupId == r.GroupId,
                    Prilarix.Data.V3.ReportTables.KeywordList.KeywordId == r.KeywordId,
                    Prilarix.Data.V3.ReportTables.KeywordList.Keyword == r.Keyword,
                });
            }

            // Only the Day part of the derived date is used in this method.
            var mdate = Prilarix.Data.V3.Tools.GetDate(r.Date);
            pSearchwordReport = new Parameter[]
            {
                Prilarix.Data.V3.ReportTables.SearchwordList.Day == mdate.Day,
                Prilarix.Data.V3.ReportTables.SearchwordList.Device == r.Device,
                Prilarix.Data.V3.ReportTables.SearchwordList.PlanId == r.PlanId,
                Prilarix.Data.V3.ReportTables.SearchwordList.GroupId == r.GroupId,
                Prilarix.Data.V3.ReportTables.SearchwordList.KeywordId == r.KeywordId,
                Prilarix.Data.V3.ReportTables.SearchwordList.IdeaId == r.IdeaId,
                Prilarix.Data.V3.ReportTables.SearchwordList.Searchword == r.Searchword,
            };

            // MbDestinationUrl from the report goes into the MobileDestinationUrl column.
            var p = tableReportEventParamters(Prilarix.Data.V3.ReportTables.SearchwordReport, plat, r);
            p.Add(Prilarix.Data.V3.ReportTables.SearchwordReport.KeywordId, r.KeywordId);
            p.Add(Prilarix.Data.V3.ReportTables.SearchwordReport.IdeaId, r.IdeaId);
            p.Add(Prilarix.Data.V3.ReportTables.SearchwordReport.Searchword, r.Searchword);
            p.Add(Prilarix.Data.V3.ReportTables.SearchwordReport.MatchType, r.MatchType);
            p.Add(Prilarix.Data.V3.ReportTables.SearchwordReport.PcDestinationUrl, r.PcDestinationUrl);
            p.Add(Prilarix.Data.V3.ReportTables.SearchwordReport.MobileDestinationUrl, r.MbDestinationUrl);
            return p;
        }

        /// <summary>
        /// Writes conversion reports: eleven companion tables are filled with InsertOrIgnore first,
        /// and ConvertReport is inserted last. Returns the ConvertReport result, or -1 when any
        /// companion statement returns a negative value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Int32 ConvReportEvent(Auth auth, params ConvReport[] datas)
        {
            var p1 = new List<Parameters>();
            var p2 = new List<Parameters>();
            var p3 = new List<Parameters>();
            var p4 = new List<Parameters>();
            var p5 = new List<Parameters>();
            var p6 = new List<Parameters>();
            var p7 = new List<Parameters>();
            var p8 = new List<Parameters>();
            var p9 = new List<Parameters>();
            var p10 = new List<Parameters>();
            var p11 = new List<Parameters>();
            var p12 = new List<Parameters>();

            foreach (var item in datas)
            {
                // Each report row yields one ConvertReport row plus eleven companion rows. p4, p6,
                // p8 and p10 hold the *Other arrays, the plan, group, idea and keyword list rows.
                ParameterArray ap, ap2, ap3, ap4, ap5, ap6, ap7, ap8, ap9, ap10, ap11;
                // Out arguments are paired with the lists by position, not by name. Adding or
                // reordering an out parameter of BuildConvReportParameters means shifting every pN
                // assignment and table below to match.
                p1.Add(BuildConvReportParameters(item, out ap, out ap2, out ap3, out ap4, out ap5, out ap6, out ap7, out ap8, out ap9, out ap10, out ap11));
                p2.Add(ap);
                p3.Add(ap2);
                p4.Add(ap3);
                p5.Add(ap4);
                p6.Add(ap5);
                p7.Add(ap6);
                p8.Add(ap7);
                p9.Add(ap8);
                p10.Add(ap9);
                p11.Add(ap10);
                p12.Add(ap11);
            }


            // The order is account, then plan, group, idea and keyword list and report tables,
            // then the searchword list and report. Every step uses InsertOrIgnore, so existing
            // rows do not make the chain fail. The first statement with a negative result stops
            // the chain, and ConvertReport is not inserted.
            if (Prilarix.Data.V3.ReportTables.AccountReport
                    .InsertOrIgnore(p3.ToArray())
                    .ExecuteNonQuery(GetDbIndex(auth)) >= 0
                && Prilarix.Data.V3.ReportTables.PlanList
                        .InsertOrIgnore(p4.ToArray())
                        .ExecuteNonQuery(GetDbIndex(auth)) >= 0
                && Prilarix.Data.V3.ReportTables.PlanReport
                        .InsertOrIgnore(p5.ToArray())
                        .ExecuteNonQuery(GetDbIndex(auth)) >= 0
                && Prilarix.Data.V3.ReportTables.GroupList
                        .InsertOrIgnore(p6.ToArray())
                        .ExecuteNonQuery(GetDbIndex(auth)) >= 0
                && Prilarix.Data.V3.ReportTables.GroupReport
                        .InsertOrIgnore(p7.ToArray())
                        .ExecuteNonQuery(GetDbIndex(auth)) >= 0
                && Prilarix.Data.V3.ReportTables.IdeaList
                        .InsertOrIgnore(p8.ToArray())
                        .ExecuteNonQuery(GetDbIndex(auth)) >= 0
                && Prilarix.Data.V3.ReportTables.IdeaReport
                        .InsertOrIgnore(p9.ToArray())
                        .ExecuteNonQuery(GetDbIndex(auth)) >= 0
                && Prilarix.Data.V3.ReportTables.KeywordList
                        .InsertOrIgnore(p10.ToArray())
                        .ExecuteNonQuery(GetDbIndex(auth)) >= 0
                && Prilarix.Data.V3.ReportTables.KeywordReport
                        .InsertOrIgnore(p11.ToArray())
                        .ExecuteNonQuery(GetDbIndex(auth)) >= 0
                && Prilarix.Data.V3.ReportTables.SearchwordList
                        .InsertOrIgnore(p2.ToArray())
                        .ExecuteNonQuery(GetDbIndex(auth)) >= 0
                && Prilarix.Data.V3.ReportTables.SearchwordReport
                        .InsertOrIgnore(p12.ToArray())
                        .ExecuteNonQuery(GetDbIndex(auth)) >= 0
                )
            {
                // ConvertReport gets a plain Insert, not InsertOrIgnore.
                return Prilarix.Data.V3.ReportTables.ConvertReport
                            .Insert(p1.ToArray())
                            .ExecuteNonQuery(GetDbIndex(auth));
            }

            return -1;
        }

        /// <summary>
        /// Ten of the out arrays come from BuildDatalinkBaseParameters. This method adds the
        /// SearchwordList row and returns the ConvertReport row, both built from the same r.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        Parameters BuildConvReportParameters(ConvReport r,
            out ParameterArray apSearchwordList,
            out ParameterArray apAccountReport,
            out ParameterArray apAccountOther,
            out ParameterArray apPlanReport,
            out ParameterArray apPlanOther,
            out ParameterArray apGroupReport,
            out ParameterArray apGroupOther,
            out ParameterArray apIdeaReport,
            out ParameterArray apIdeaOther,
            out ParameterArray apKeywordReport,
            out ParameterArray apSearchwordReport)
        {
            BuildDatalinkBaseParameters(r,
                out apAccountReport,
                out apAccountOther,
                out apPlanReport,
                out apPlanOther,
                out apGroupReport,
                out apGroupOther,
                out apIdeaReport,
                out apIdeaOther,
                out apKeywordReport,
                out apSearchwordReport);

            // The date is derived once. Day feeds both the SearchwordList row and ConvertReport,
            // while Year, Month and Week appear only in ConvertReport.
            var mdate = Prilarix.Data.V3.Tools.GetDate(r.Date);

            apSearchwordList = new ParameterArray();
            apSearchwordList.Add(Prilarix.Data.V3.ReportTables.SearchwordList.Day, mdate.Day);
            apSearchwordList.Add(Prilarix.Data.V3.ReportTables.SearchwordList.Device, r.Device);
            apSearchwordList.Add(Prilarix.Data.V3.ReportTables.SearchwordList.PlanId, r.PlanId);
            apSearchwordList.Add(Prilarix.Data.V3.ReportTables.SearchwordList.GroupId, r.GroupId);
            apSearchwordList.Add(Prilarix.Data.V3.ReportTables.SearchwordList.IdeaId, r.IdeaId);
            apSearchwordList.Add(Prilarix.Data.V3.ReportTables.SearchwordList.KeywordId, r.KeywordId);
            apSearchwordList.Add(Prilarix.Data.V3.ReportTables.SearchwordList.Searchword, r.Searchword);

            // The ConvertReport row holds the date parts, Device and Conv, plus the idea, keyword
            // and searchword it belongs to. No plan or group columns are added here.
            var param = new ParameterArray();
            param.Add(Prilarix.Data.V3.ReportTables.ConvertReport.Year, mdate.Year);
            param.Add(Prilarix.Data.V3.ReportTables.ConvertReport.Month, mdate.Month);
            param.Add(Prilarix.Data.V3.ReportTables.ConvertReport.Day, mdate.Day);
            param.Add(Prilarix.Data.V3.ReportTables.ConvertReport.Week, mdate.Week);
            param.Add(Prilarix.Data.V3.ReportTables.ConvertReport.Device, r.Device);
            param.Add(Prilarix.Data.V3.ReportTables.ConvertReport.Conv, r.Conv);
            param.Add(Prilarix.Data.V3.ReportTables.ConvertReport.IdeaId, r.IdeaId);
            param.Add(Prilarix.Data.V3.ReportTables.ConvertReport.KeywordId, r.KeywordId);
            param.Add(Prilarix.Data.V3.ReportTables.ConvertReport.Searchword, r.Searchword);
            return param;
        }

        /// <summary>
        /// Same flow as ConvReportEvent, except that rows come from BuildConvCustomReportParameters
        /// and the final table is ConvertCustomReport. Each out argument lands in the same list and
        /// table position as in ConvReportEvent.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Int32 ConvCustomReportEvent(Auth auth, params ConvCustomReport[] datas)
        {
            var p1 = new List<Parameters>();
            var p2 = new List<Parameters>();
            var p3 = new List<Parameters>();
            var p4 = new List<Parameters>();
            var p5 = new List<Parameters>();
            var p6 = new List<Parameters>();
            var p7 = new List<Parameters>();
            var p8 = new List<Parameters>();
            var p9 = new List<Parameters>();
            var p10 = new List<Parameters>();
            var p11 = new List<Parameters>();
            var p12 = new List<Parameters>();

            foreach (var item in datas)
            {
                ParameterArray ap, ap2, ap3, ap4, ap5, ap6, ap7, ap8, ap9, ap10, ap11;
                // The positional pairing of ap..ap11 to p2..p12 matches ConvReportEvent, so the
                // out parameter order of BuildConvCustomReportParameters decides which table each
                // row reaches.
                p1.Add(BuildConvCustomReportParameters(item, out ap, out ap2, out ap3, out ap4, out ap5, out ap6, out ap7, out ap8, out ap9, out ap10, out ap11));
                p2.Add(ap);
                p3.Add(ap2);
                p4.Add(ap3);
                p5.Add(ap4);
                p6.Add(ap5);
                p7.Add(ap6);
                p8.Add(ap7);
                p9.Add(ap8);
                p10.Add(ap9);
                p11.Add(ap10);
                p12.Add(ap11);
            }


            // This chain matches ConvReportEvent statement for statement, including the >= 0 test
            // and the first-failure stop.
            if (Prilarix.Data.V3.ReportTables.AccountReport
                    .InsertOrIgnore(p3.ToArray())
                    .ExecuteNonQuery(GetDbIndex(auth)) >= 0
                && Prilarix.Data.V3.ReportTables.PlanList
                        .InsertOrIgnore(p4.ToArray())
                        .ExecuteNonQuery(GetDbIndex(auth)) >= 0
                && Prilarix.Data.V3.ReportTables.PlanReport
                        .InsertOrIgnore(p5.ToArray())
                        .ExecuteNonQuery(GetDbIndex(auth)) >= 0
                && Prilarix.Data.V3.ReportTables.GroupList
                        .InsertOrIgnore(p6.ToArray())
                        .ExecuteNonQuery(GetDbIndex(auth)) >= 0
                && Prilarix.Data.V3.ReportTables.GroupReport
                        .InsertOrIgnore(p7.ToArray())
                        .ExecuteNonQuery(GetDbIndex(auth)) >= 0
                && Prilarix.Data.V3.ReportTables.IdeaList
                        .InsertOrIgnore(p8.ToArray())
                        .ExecuteNonQuery(GetDbIndex(auth)) >= 0
                && Prilarix.Data.V3.ReportTables.IdeaReport
                        .InsertOrIgnore(p9.ToArray())
                        .ExecuteNonQuery(GetDbIndex(auth)) >= 0
                && Prilarix.Data.V3.ReportTables.KeywordList
                        .InsertOrIgnore(p10.ToArray())
                        .ExecuteNonQuery(GetDbIndex(auth)) >= 0
                && Prilarix.Data.V3.ReportTables.KeywordReport
                        .InsertOrIgnore(p11.ToArray())
                        .ExecuteNonQuery(GetDbIndex(auth)) >= 0
                && Prilarix.Data.V3.ReportTables.SearchwordList
                        .InsertOrIgnore(p2.ToArray())
                        .ExecuteNonQuery(GetDbIndex(auth)) >= 0
                && Prilarix.Data.V3.ReportTables.SearchwordReport
                        .InsertOrIgnore(p12.ToArray())
                        .ExecuteNonQuery(GetDbIndex(auth)) >= 0
                )
            {
                // Runs only after all eleven companion statements returned zero or more.
                return Prilarix.Data.V3.ReportTables.ConvertCustomReport
                            .Insert(p1.ToArray())
                            .ExecuteNonQuery(GetDbIndex(auth));
            }

            // A companion statement returned a negative value, so ConvertCustomReport was not
            // inserted.
            return -1;
        }
    }
}
