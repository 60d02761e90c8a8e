/*
 * Writes ad-report records to the database and keeps date-range index rows per platform, account
 * and report type in the UserAccountReportIndex table. The two Build methods split one incoming
 * record into a list-table row and a per-day report row, adding date parts and derived rates.
 * FengwuReportEvent writes the list rows before the report rows. ResetReportIndexEvent reads the
 * stored indexes, trims or drops each one that overlaps a new query range, deletes the affected
 * types and then re-inserts the trimmed rows, so the Get, Delete and Set index methods must run in
 * that order. StatisReportEvent routes a report type to its statistics method.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Prilarix.Data.V3;
using QuaveNor;
using QuaveNor.Model;

namespace Prilarix.BllSEM
{
    /// <summary>
    /// 经理人数据库操作扩展类
    /// </summary>
    public partial class DataMethods
    {
        /// <summary>
        /// OCPC数据转换方法
        /// </summary>
        /// <param name="o"></param>
        /// <param name="r"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private Parameters BuildOcpcsParameters(OcpcsReport o, out ParameterArray r)
        {
            // The out array collects the list-table row (account, OCPC id, title), kept apart from
            // the report row returned at the end so the caller can write the two tables in
            // separate statements.
            r = new ParameterArray();
            r.Add(ReportTables.OcpcsList.accountid, o.AccountId);
            r.Add(ReportTables.OcpcsList.ad_user_id, o.OcpcId);
            r.Add(ReportTables.OcpcsList.title, o.OcpcName);
            // The record's Date is split into Year, Month, Day and Week columns, so the report row
            // is identified by device, OCPC id and these date parts rather than by a single date
            // value.
            MDate startdate = Tools.GetDate(o.Date);
            ParameterArray cdate = new ParameterArray();
            cdate.Add(ReportTables.OcpcsReport.Device, o.Device);
            cdate.Add(ReportTables.OcpcsReport.OcpcId, o.OcpcId);
            cdate.Add(ReportTables.OcpcsReport.Year, startdate.Year);
            cdate.Add(ReportTables.OcpcsReport.Month, startdate.Month);
            cdate.Add(ReportTables.OcpcsReport.Day, startdate.Day);
            cdate.Add(ReportTables.OcpcsReport.Week, startdate.Week);

            cdate.Add(ReportTables.OcpcsReport.Display, o.Display);
            cdate.Add(ReportTables.OcpcsReport.Click, o.Click);
            cdate.Add(ReportTables.OcpcsReport.Cost, o.Cost);
            // CTR, CPC and CPM are the standard ad rates, hence the scaling: 5 clicks on 200
            // displays gives CTR from 500 over 200, i.e. 2.5 percent, and cost 12 on 4000 displays
            // gives CPM from 12000 over 4000, i.e. 3. The last argument 4 is passed for all three,
            // and the zero-divisor case is left to CalHelper.GetExcept.
            cdate.Add(ReportTables.OcpcsReport.CTR, CalHelper.GetExcept(o.Click * 100, o.Display, 4));
            cdate.Add(ReportTables.OcpcsReport.CPC, CalHelper.GetExcept(o.Cost, o.Click, 4));
            cdate.Add(ReportTables.OcpcsReport.CPM, CalHelper.GetExcept(o.Cost * 1000, o.Display, 4));
            cdate.Add(ReportTables.OcpcsReport.OcpcRemark, o.OcpcRemark);
            cdate.Add(ReportTables.OcpcsReport.OcpcRemarkName, o.OcpcRemarkName);
            cdate.Add(ReportTables.OcpcsReport.OcpcStage, o.OcpcStage);
            cdate.Add(ReportTables.OcpcsReport.OcpcStageName, o.OcpcStageName);
            cdate.Add(ReportTables.OcpcsReport.Type, o.Type);
            cdate.Add(ReportTables.OcpcsReport.PlanId, o.PlanId);
            cdate.Add(ReportTables.OcpcsReport.OcpcDataSource, o.OcpcDataSource);
            cdate.Add(ReportTables.OcpcsReport.OcpcDataSourceName, o.OcpcDataSourceName);
            cdate.Add(ReportTables.OcpcsReport.OcpcExtUrl, o.OcpcExtUrl);
            cdate.Add(ReportTables.OcpcsReport.Converts, o.Converts);
            cdate.Add(ReportTables.OcpcsReport.FactConverts, o.FactConverts);
            // TruePrice relates cost to reported Converts and TruePrices relates it to
            // FactConverts, so the two can differ. For example, cost 300 with 12 Converts and 10
            // FactConverts gives 25 and 30.
            cdate.Add(ReportTables.OcpcsReport.TruePrice, CalHelper.GetExcept(o.Cost, o.Converts, 4));
            cdate.Add(ReportTables.OcpcsReport.TruePrices, CalHelper.GetExcept(o.Cost, o.FactConverts, 4));

            return cdate;
        }
        /// <summary>
        /// 写入风舞数据
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="datas"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

        public int FengwuReportEvent(Auth auth, params FengwuReport[] datas)
        {
            // fs holds the report rows and fg the list rows. Both are filled in the same loop, so
            // entry i of each comes from datas[i].
            var fs = new List<Parameters>();
            var fg = new List<Parameters>();

            foreach (var o in datas)
            {
                ParameterArray r;
                var gs = BuildFengwuParameters(o, out r);
                fs.Add(gs);
                fg.Add(r);
            }
            // List rows are written first. Only when that statement reports a non-negative count
            // are the report rows inserted, and in that case the method returns the report
            // insert's count. Otherwise it returns -1 and no report rows are written. Both
            // statements use the same database index chosen from auth.
            if (ReportTables.FengwuList.InsertOrIgnore(fg.ToArray()).ExecuteNonQuery(GetDbIndex(auth)) >= 0)
            {
                return ReportTables.FengwuReport.Insert(fs.ToArray()).ExecuteNonQuery(GetDbIndex(auth));
            }
            return -1;
        }
        /// <summary>
        /// 风舞数据转换
        /// </summary>
        /// <param name="o"></param>
        /// <param name="r"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private Parameters BuildFengwuParameters(FengwuReport o, out ParameterArray r)
        {
            // The Fengwu list row stores the record's PlanId in the CampaignId column, alongside
            // the Fengwu id and group id.
            r = new ParameterArray();
            r.Add(ReportTables.FengwuList.Id, o.FengwuId);
            r.Add(ReportTables.FengwuList.CampaignId, o.PlanId);
            r.Add(ReportTables.FengwuList.GroupId, o.groupId);
            MDate startdate = Tools.GetDate(o.Date);
            ParameterArray cdate = new ParameterArray();
            // Unlike the OCPC report row, the entity ids (PlanId, GroupId, FengwuId) and adType
            // are added after the metrics rather than next to the device column.
            cdate.Add(ReportTables.FengwuReport.Device, o.Device);
            cdate.Add(ReportTables.FengwuReport.Year, startdate.Year);
            cdate.Add(ReportTables.FengwuReport.Month, startdate.Month);
            cdate.Add(ReportTables.FengwuReport.Day, startdate.Day);
            cdate.Add(ReportTables.FengwuReport.Week, startdate.Week);

            cdate.Add(ReportTables.FengwuReport.Display, o.Display);
            cdate.Add(ReportTables.FengwuReport.Click, o.Click);
            cdate.Add(ReportTables.FengwuReport.Cost, o.Cost);
            // The same CTR, CPC and CPM scaling as the OCPC builder, so the two report tables hold
            // comparable rates.
            cdate.Add(ReportTables.FengwuReport.CTR, CalHelper.GetExcept(o.Click * 100, o.Display, 4));
            cdate.Add(ReportTables.FengwuReport.CPC, CalHelper.GetExcept(o.Cost, o.Click, 4));
            cdate.Add(ReportTables.FengwuReport.CPM, CalHelper.GetExcept(o.Cost * 1000, o.Display, 4));
            cdate.Add(ReportTables.FengwuReport.PlanId, o.PlanId);
            cdate.Add(ReportTables.FengwuReport.GroupId, o.groupId);
            cdate.Add(ReportTables.FengwuReport.FengwuId, o.FengwuId);
            cdate.Add(ReportTables.FengwuReport.Atype, o.adType);

            return cdate;
        }
        /// <summary>
        /// 根据查询范围重置ReportIndex
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="sDate"></param>
        /// <param name="eDate"></param>
        /// <param name="datas"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

        public void ResetReportIndexEvent(Auth auth, DateTime sDate, DateTime eDate, EReportType[] datas)
        {
            // yy gathers every report type whose stored index is touched by the query range and
            // must be deleted. l gathers only the indexes that survive in trimmed form and are
            // written back. All comparisons use .Date, so the time of day on either side is
            // ignored.
            Dictionary<EReportType, ReportIndex> ym;
            ym = GetReportIndexEvent(auth, datas);
            List<EReportType> yy;
            yy = new List<EReportType>();
            List<ReportIndex> l;
            l = new List<ReportIndex>();

            foreach (KeyValuePair<EReportType, ReportIndex> item in ym)
            {
                // 查询范围在索引左侧：索引起始时间设置为查询结束时间的后一天
                if ((sDate.Date < item.Value.ReportStart.Date && eDate.Date < item.Value.ReportEnd.Date && eDate.Date >= item.Value.ReportStart.Date))
                {
                    // The query overlaps the start of the index: for an index from 1 to 31 March
                    // and a query from 25 February to 10 March, the index start moves to 11 March.
                    // The old row is deleted and this adjusted copy re-inserted.
                    item.Value.ReportStart = eDate.Date.AddDays(1);
                    yy.Add(item.Key);
                    l.Add(item.Value);
                    continue;
                }
                // 查询范围在索引右侧：索引结束时间设置为查询起始时间的前一天
                if ((sDate.Date > item.Value.ReportStart.Date && eDate.Date > item.Value.ReportEnd.Date && sDate.Date <= item.Value.ReportEnd.Date))
                {
                    // The query overlaps the end of the index: for an index from 1 to 31 March and
                    // a query from 20 March to 5 April, the index end becomes 19 March.
                    item.Value.ReportEnd = sDate.Date.Date.AddDays(-1);
                    yy.Add(item.Key);
                    l.Add(item.Value);
                    continue;
                }
                // 范围覆盖或范围内：删除原索引
                if ((sDate.Date <= item.Value.ReportStart.Date && eDate.Date >= item.Value.ReportEnd.Date) || (sDate.Date >= item.Value.ReportStart.Date && eDate.Date <= item.Value.ReportEnd.Date))
                {
                    // Query ranges that cover the index, or lie inside it, drop the whole index
                    // without a replacement; no split into two parts is made. A query sharing the
                    // index start day, such as 1 to 10 March against 1 to 31 March, fails both
                    // trim tests and lands here. Ranges that do not touch the index match no
                    // branch and leave it unchanged.
                    yy.Add(item.Key);
                }
            }

            // The delete is skipped when nothing overlapped. This matters because an empty list
            // passed to DeleteReportIndexEvent would remove every index type for the account.
            if (yy.Count > 0)
            {
                DeleteReportIndexEvent(auth, yy.ToArray());
            }

            // Re-insertion runs after the delete, because the delete removes rows by type and
            // would otherwise also remove the trimmed copies. The re-inserted rows keep the
            // CreateTime and UpdateTime that were read from the database. When l is empty, the
            // call returns without touching the database.
            SetReportIndexEvent(auth, l.ToArray());
        }

        /// <summary>
        /// 设置ReportIndex
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="datas"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

        public int SetReportIndexEvent(Auth auth, ReportIndex[] datas)
        {
            // An empty array returns 0 without building a statement.
            if (datas.Length == 0)
            {
                return 0;
            }
            // One parameter set is built per index, and all of them go into a single multi-row
            // insert. The return value is that insert's ExecuteNonQuery result.
            var cs = new List<Parameters>();
            foreach (var item in datas)
            {
                cs.Add(ToReportIndexParameters(item));
            }
            return ReportTables.UserAccountReportIndex.Insert(cs.ToArray()).ExecuteNonQuery(GetDbIndex(auth));
        }
        /// <summary>
        /// 获取ReportIndex
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="datas"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

        public Dictionary<EReportType, ReportIndex> GetReportIndexEvent(Auth auth, EReportType[] datas)
        {
            // Rtype is selected because it becomes the dictionary key. PlatId and AccountId are
            // not read back, since the filter fixes them to the values in auth.
            Command sRecordReportIndex;
            sRecordReportIndex = ReportTables.UserAccountReportIndex.Select(
                ReportTables.UserAccountReportIndex.ReportStart, ReportTables.UserAccountReportIndex.ReportEnd,
                ReportTables.UserAccountReportIndex.CreateTime, ReportTables.UserAccountReportIndex.UpdateTime,
                ReportTables.UserAccountReportIndex.Rtype
                );
            sRecordReportIndex.WhereBuilder = ReportTables.UserAccountReportIndex.PlatId == (int)auth.Plat & ReportTables.UserAccountReportIndex.AccountId == auth.AccountId;
            if (datas != null)
            {
                // A null array reads every report type for the account. A non-null array is
                // compared against Rtype as a list of int values.
                sRecordReportIndex.WhereBuilder &= ReportTables.UserAccountReportIndex.Rtype == datas.Select(c => (int)c).ToArray();
            }
            DataReader reader;
            reader = sRecordReportIndex.ExecuteDataReader(GetDbIndex(auth));
            Dictionary<EReportType, ReportIndex> d;
            d = new Dictionary<EReportType, ReportIndex>();
            foreach (DataReaderItem item in reader.Read())
            {
                EReportType se;
                // The stored Rtype int is cast straight to EReportType. A value with no matching
                // enum member still becomes a key, as its numeric value.
                se = (EReportType)(int)item[ReportTables.UserAccountReportIndex.Rtype];
                // Assigning through the indexer means that if several rows share a report type,
                // the one read last replaces the earlier ones instead of throwing.
                d[se] = new ReportIndex
                {
                    PlatId = (int)auth.Plat,
                    AccountId = auth.AccountId,
                    RType = se,
                    ReportStart = (DateTime)item[ReportTables.UserAccountReportIndex.ReportStart],
                    ReportEnd = (DateTime)item[ReportTables.UserAccountReportIndex.ReportEnd],
                    CreateTime = (DateTime)item[ReportTables.UserAccountReportIndex.CreateTime],
                    UpdateTime = (DateTime)item[ReportTables.UserAccountReportIndex.UpdateTime]
                };
            }
            // Types with no stored row are simply absent from the result, so callers iterating it,
            // such as ResetReportIndexEvent, skip them.
            return d;
        }
        /// <summary>
        /// 删除ReportIndex
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="datas"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

        public int DeleteReportIndexEvent(Auth auth, EReportType[] datas)
        {
            // The delete is always limited to this platform and account. A null or empty array
            // adds no Rtype condition. A non-empty array restricts the delete to the given report types.
            WhereBuilder scope = ReportTables.UserAccountReportIndex.PlatId == (int)auth.Plat & ReportTables.UserAccountReportIndex.AccountId == auth.AccountId;
            // ResetReportIndexEvent only calls this with a non-empty type list, so from there it
            // never clears all types at once.
            return ReportTables.UserAccountReportIndex.Delete(datas == null || datas.Length == 0
                ? scope
                : scope & ReportTables.UserAccountReportIndex.Rtype == datas.Select(c => (int)c).ToArray()).ExecuteNonQuery(GetDbIndex(auth));
        }
        /// <summary>
        /// Get Single ReportIndex
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

        public ReportIndex GetReportIndexEvent(Auth auth, EReportType data)
        {
            // Rtype is not selected here because the caller already supplies it, and it is copied
            // into the result from the data argument.
            Command sRecordReportIndex;
            sRecordReportIndex = ReportTables.UserAccountReportIndex.Select(
                ReportTables.UserAccountReportIndex.ReportStart,
                ReportTables.UserAccountReportIndex.ReportEnd,
                ReportTables.UserAccountReportIndex.CreateTime,
                ReportTables.UserAccountReportIndex.UpdateTime
                );
            sRecordReportIndex.WhereBuilder = ReportTables.UserAccountReportIndex.PlatId == (int)auth.Plat & ReportTables.UserAccountReportIndex.AccountId == auth.AccountId & ReportTables.UserAccountReportIndex.Rtype == (int)data;
            var dataItem = sRecordReportIndex.ExecuteDataReader(GetDbIndex(auth)).Read();
            // When no index row exists for this platform, account and type, the method returns
            // null. Callers need to check for null before using ReportStart or ReportEnd.
            if (dataItem.Count() <= 0)
            {
                return null;
            }
            // Only the first row is used, even if the filter matched more than one.
            var rdr = dataItem.First();
            return new ReportIndex
            {
                PlatId = (int)auth.Plat,
                AccountId = auth.AccountId,
                RType = data,
                ReportStart = (DateTime)rdr[ReportTables.UserAccountReportIndex.ReportStart],
                ReportEnd = (DateTime)rdr[ReportTables.UserAccountReportIndex.ReportEnd],
                CreateTime = (DateTime)rdr[ReportTables.UserAccountReportIndex.CreateTime],
                UpdateTime = (DateTime)rdr[ReportTables.UserAccountReportIndex.UpdateTime]
            };
        }
        /// <summary>
        /// Set Single ReportIndex
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="data"></param>
        /// <param name="sDate"></param>
        /// <param name="eDate"></param>
        /// <param name="cDate"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

        public int SetReportIndexEvent(Auth auth, EReportType data, DateTime sDate, DateTime eDate, DateTime? cDate)
        {
            DateTime today;
            // DateTime.Now is read once, so when cDate is null CreateTime and UpdateTime get the
            // identical value. A supplied cDate keeps an existing creation time while UpdateTime
            // still becomes now. The method only inserts; it does not delete an existing row of
            // the same type first.
            today = DateTime.Now;
            return ReportTables.UserAccountReportIndex.Insert(ToReportIndexParameters(new ReportIndex
            {
                PlatId = (int)auth.Plat,
                AccountId = auth.AccountId,
                RType = data,
                ReportStart = sDate,
                ReportEnd = eDate,
                CreateTime = cDate.HasValue ? cDate.Value : today,
                UpdateTime = today
            })).ExecuteNonQuery(GetDbIndex(auth));
        }
        /// <summary>
        /// 将ReportIndex转换为数据库时用的参数
        /// </summary>
        /// <param name="o"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

        private Parameter[] ToReportIndexParameters(ReportIndex o)
        {
            ParameterArray r;
            r = new ParameterArray();
            // PlatId is stored as an int on ReportIndex but passed to the column as the
            // QuaveNor.EPlatform enum, and RType likewise goes in as EReportType. The readers
            // above cast the stored Rtype back through int.
            r.Add(ReportTables.UserAccountReportIndex.PlatId, (QuaveNor.EPlatform)o.PlatId);
            r.Add(ReportTables.UserAccountReportIndex.AccountId, o.AccountId);
            r.Add(ReportTables.UserAccountReportIndex.Rtype, o.RType);
            r.Add(ReportTables.UserAccountReportIndex.ReportStart, o.ReportStart);
            r.Add(ReportTables.UserAccountReportIndex.ReportEnd, o.ReportEnd);
            r.Add(ReportTables.UserAccountReportIndex.UpdateTime, o.UpdateTime);
            r.Add(ReportTables.UserAccountReportIndex.CreateTime, o.CreateTime);
            return r.ToArray();
        }

        /// <summary>
        /// 总统计事件
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="rType"></param>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int StatisReportEvent(Auth auth, EReportType rType, DateTime startDate, DateTime endDate)
        {
            // Each case passes the same auth and date range to one statistics method and returns
            // its int result unchanged.
            switch (rType)
            {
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
                case EReportType.DatalinkPlan_hour:
                    return StatisDatalinkPlanHour(auth, startDate, endDate);
                case EReportType.DatalinkPlan_city:
                    return StatisDatalinkPlanCity(auth, startDate, endDate);
                // KeywordPlan_hour and KeywordHour both map to StatisKeywordHour, so the two
                // report types produce the same statistics.
                case EReportType.KeywordPlan_hour:
                    return StatisKeywordHour(auth, startDate, endDate);
                case EReportType.AccountRegion:
                    return StatisAccountRegion(auth, startDate, endDate);
                case EReportType.PlanRegion:
                    return StatisPlanRegion(auth, startDate, endDate);
                case EReportType.GroupRegion:
                    return StatisGroupRegion(auth, startDate, endDate);
                case EReportType.AccountHour:
                    return StatisAccountHour(auth, startDate, endDate);
                case EReportType.PlanHour:
                    return StatisPlanHour(auth, startDate, endDate);
                case EReportType.KeywordHour:
                    return StatisKeywordHour(auth, startDate, endDate);
                case EReportType.Ocpc:
                    return StatisOcpc(auth, startDate, endDate);
                case EReportType.Ocpcs:
                    return StatisOcpcs(auth, startDate, endDate);
                // Every Template report type listed here shares StatisTemplateIdea, which receives
                // no report type. The specific template is therefore not passed to that method.
                case EReportType.TemplateIdeaHourCity:
                case EReportType.TemplateIdeaHourRegion:
                case EReportType.TemplateIdeaWeek:
                case EReportType.TemplateKeywordIdeaWeek:
                case EReportType.TemplateIdeaSearchWeek:
                case EReportType.TemplateIdeaSearchMonth:
                case EReportType.TemplateIdeaHourProvince:
                case EReportType.TemplateIdeaHourOs:
                case EReportType.TemplateIdeaDayDevice:
                case EReportType.TemplateIdeaMonthBt:
                case EReportType.TemplateIdeaMonthRegion:
                case EReportType.TemplateIdeaMonthDevice:
                case EReportType.TemplateIdeaMonthWeek:
                case EReportType.TemplateIdeaMonthHour:
                case EReportType.TemplateIdeaMonthTime:
                case EReportType.TemplateIdeaMonthDay:
                case EReportType.TemplateIdeaWeekYd_web:
                case EReportType.TemplateIdeaWeekBt:
                case EReportType.TemplateIdeaWeekRegion:
                case EReportType.TemplateIdeaWeekCity:
                case EReportType.TemplateIdeaWeekOs:
                case EReportType.TemplateIdeaWeekDevice:
                case EReportType.TemplateIdeaWeekIptran:
                case EReportType.TemplateIdeaWeekCopair:
                case EReportType.TemplateIdeaWeekHour:
                case EReportType.TemplateIdeaWeekDayOs:
                case EReportType.TemplateIdeaDayYd_web:
                    return StatisTemplateIdea(auth, startDate, endDate);
                // Any report type not listed, such as one added to the enum later, does no work
                // and returns 0. It looks the same as a statistics run that affected nothing.
                default:
                    return 0;
            }
        }
    }
}
