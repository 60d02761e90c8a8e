/*
 * Rolls daily regional report rows for ad groups up into further summary rows, using INSERT …
 * SELECT statements that run against the database GetDbIndex picks for the caller's auth.
 * StatisGroupRegion first writes device-0 city rows into the group city table, each one summing
 * the device 1 and 2 rows for that day, group and city. It then sums that table per device and
 * province into the group province table. For Baidu only, it goes on to derive plan and account
 * city rows from the group city rows, and then plan and account province rows from those. Each
 * step reads what an earlier step wrote, so the blocks must keep their order. The method returns
 * the sum of the values each ExecuteNonQuery call returns.
 */
using System;
using System.Runtime.CompilerServices;

using Prilarix.Common;

using Prilarix.Data.V3;
using Prilarix.Data.V3.SEM;

using QuaveNor;
using EPlatform = Prilarix.Common.EPlatform;

namespace Prilarix.BllSEM
{
    public partial class DataMethods
    {
        /// <summary>
        /// Covers the days from startDate to endDate, both included, and adds up the
        /// ExecuteNonQuery results. No step averages stored CPC, CTR or CPM values. Each step
        /// recomputes the ratios from its own summed Display, Click and Cost, so every roll-up
        /// weights each source row by its own traffic rather than treating cities, devices or
        /// groups equally. Platforms rejected by the first check get no statements and a result of
        /// 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int StatisGroupRegion(Auth auth, DateTime startDate, DateTime endDate)
        {
            // A platform that ReportManager.IsSearch rejects returns 0 before any command is
            // built, so no report table is read or written for it.
            if (!ReportManager.IsSearch(auth.Plat)) return 0;

            // Both bounds go through the same GetDay conversion and are compared with the Day
            // column in every WHERE below, inclusive at both ends. If startDay is greater than
            // endDay, no source row matches, and each INSERT … SELECT has nothing to insert.
            int startDay = startDate.GetDay();
            int endDay = endDate.GetDay();
            // Running total of the ExecuteNonQuery results. It gains two results on a non-Baidu
            // search platform and six on Baidu.
            int total = 0;

            {
                // SELECT half of the device-merge step. The leading constant 0 pairs with Device
                // at the head of the insert list below, so each output row is a device-0 city row.
                // Select and insert columns pair purely by position, so adding or moving a metric
                // means editing both lists at the same index. CPC is round(Cost)/Click, CTR is
                // round(Click)*100/Display and CPM is round(Cost)/Display*1000. For example, Cost
                // 250, Click 50 and Display 2000 give 5, 2.5 and 125. A zero denominator yields
                // whatever the database returns for that division.
                Command command = ReportTables.GroupReportCityRegion.Select(new SqlColumn[] {
                    Column.ToValue(0), ReportTables.GroupReportCityRegion.GroupId, ReportTables.GroupReportCityRegion.Year, ReportTables.GroupReportCityRegion.Month,
                    ReportTables.GroupReportCityRegion.Day, ReportTables.GroupReportCityRegion.Week, ReportTables.GroupReportCityRegion.Prov, ReportTables.GroupReportCityRegion.City,
                    ReportTables.GroupReportCityRegion.Display.SUM(),
                    ReportTables.GroupReportCityRegion.Click.SUM(),
                    ReportTables.GroupReportCityRegion.Cost.SUM(),
                    Column.To(Column.ToRound(ReportTables.GroupReportCityRegion.Cost.SUM()) / ReportTables.GroupReportCityRegion.Click.SUM()),
                    Column.To(Column.ToRound(ReportTables.GroupReportCityRegion.Click.SUM()) * Column.ToValue(100) / ReportTables.GroupReportCityRegion.Display.SUM()),
                    Column.To(Column.ToRound(ReportTables.GroupReportCityRegion.Cost.SUM()) / ReportTables.GroupReportCityRegion.Display.SUM() * Column.ToValue(1000)),
                    ReportTables.GroupReportCityRegion.OcpcConversionsDetail1.SUM(),
                    ReportTables.GroupReportCityRegion.OcpcConversionsDetail19.SUM(),
                    ReportTables.GroupReportCityRegion.OcpcConversionsDetail17.SUM(),
                    ReportTables.GroupReportCityRegion.OcpcConversionsDetail18.SUM(),
                    ReportTables.GroupReportCityRegion.OcpcConversionsDetail43.SUM(),
                    ReportTables.GroupReportCityRegion.OcpcConversionsDetail51.SUM(),
                    ReportTables.GroupReportCityRegion.OcpcConversionsDetail5.SUM(),
                    ReportTables.GroupReportCityRegion.OcpcConversionsDetail16.SUM(),
                    ReportTables.GroupReportCityRegion.OcpcConversionsDetail3.SUM(),
                    ReportTables.GroupReportCityRegion.OcpcConversionsDetail2.SUM(),
                    ReportTables.GroupReportCityRegion.OcpcConversionsDetail30.SUM(),
                    ReportTables.GroupReportCityRegion.OcpcConversionsDetail35.SUM(),
                    ReportTables.GroupReportCityRegion.OcpcConversionsDetail32.SUM(),
                    ReportTables.GroupReportCityRegion.OcpcConversionsDetail7.SUM(),
                    ReportTables.GroupReportCityRegion.OcpcConversionsDetail10.SUM(),
                    ReportTables.GroupReportCityRegion.OcpcConversionsDetail20.SUM(),
                    ReportTables.GroupReportCityRegion.OcpcConversionsDetail6.SUM(),
                    ReportTables.GroupReportCityRegion.OcpcConversionsDetail50.SUM(),
                    ReportTables.GroupReportCityRegion.OcpcConversionsDetail41.SUM(),
                    ReportTables.GroupReportCityRegion.OcpcConversionsDetail42.SUM(),
                    ReportTables.GroupReportCityRegion.OcpcConversionsDetail8.SUM(),
                    ReportTables.GroupReportCityRegion.OcpcConversionsDetail31.SUM(),
                    ReportTables.GroupReportCityRegion.OcpcConversionsDetail33.SUM(),
                    ReportTables.GroupReportCityRegion.OcpcConversionsDetail12.SUM(),
                    ReportTables.GroupReportCityRegion.OcpcConversionsDetail34.SUM(),
                    ReportTables.GroupReportCityRegion.OcpcConversionsDetail36.SUM(),
                    ReportTables.GroupReportCityRegion.OcpcConversionsDetail40.SUM(),
                    ReportTables.GroupReportCityRegion.OcpcConversionsDetail15.SUM(),
                    ReportTables.GroupReportCityRegion.OcpcConversionsDetail9.SUM(),
                    ReportTables.GroupReportCityRegion.OcpcConversionsDetail14.SUM(),
                    ReportTables.GroupReportCityRegion.OcpcConversionsDetail27.SUM(),
                    ReportTables.GroupReportCityRegion.OcpcLandingPageConversionsDetail99.SUM(),
                    ReportTables.GroupReportCityRegion.OcpcConversionsDetail4.SUM(),
                    ReportTables.GroupReportCityRegion.OcpcConversionsDetail25.SUM(),
                    ReportTables.GroupReportCityRegion.OcpcConversionsDetail26.SUM(),
                    ReportTables.GroupReportCityRegion.OcpcConversionsDetail52.SUM(),
                    ReportTables.GroupReportCityRegion.OcpcConversionsDetail28.SUM(),
                    ReportTables.GroupReportCityRegion.OcpcConversionsDetail49.SUM(),
                    ReportTables.GroupReportCityRegion.OcpcAppConversionsDetail99.SUM(),
                    ReportTables.GroupReportCityRegion.BzTelClicks.SUM(),
                    ReportTables.GroupReportCityRegion.BzMsgClicks.SUM(),
                    ReportTables.GroupReportCityRegion.BzFormSubmits.SUM(),
                    ReportTables.GroupReportCityRegion.BzValidConsultNum.SUM(),
                    ReportTables.GroupReportCityRegion.BzHighqualityNum.SUM(),
                    ReportTables.GroupReportCityRegion.ZxServiceOnlineNum.SUM(),
                    ReportTables.GroupReportCityRegion.ZxValidConsultNum.SUM(),
                    ReportTables.GroupReportCityRegion.ZxHighqualityNum.SUM(),
                    ReportTables.GroupReportCityRegion.ZxPhoneNum.SUM(),
                    ReportTables.GroupReportCityRegion.ZxSiteClicks.SUM(),
                    ReportTables.GroupReportCityRegion.ZxArticleClicks.SUM(),
                    Column.To(Column.ToRound(ReportTables.GroupReportCityRegion.Cost.SUM()) / ReportTables.GroupReportCityRegion.OcpcConversionsDetail19.SUM()), //线索成本
                    Column.To(Column.ToRound(ReportTables.GroupReportCityRegion.Cost.SUM()) / ReportTables.GroupReportCityRegion.OcpcConversionsDetail17.SUM()),
                    Column.To(Column.ToRound(ReportTables.GroupReportCityRegion.Cost.SUM()) / ReportTables.GroupReportCityRegion.OcpcConversionsDetail3.SUM()) //转化成本
                });
                // Restricting Device to 1 and 2 matters because this step writes its device-0 rows
                // into the very table it reads. Without the filter, any device-0 rows already
                // present for these days would be summed into the new totals alongside the
                // per-device rows they came from.
                command.WhereBuilder =
                    ReportTables.GroupReportCityRegion.Day >= startDay & ReportTables.GroupReportCityRegion.Day <= endDay &    //每天
                        ReportTables.GroupReportCityRegion.Device == new Value[] { 1, 2 }; //不分设备
                // Device is left out of the grouping, so devices 1 and 2 collapse into one row per
                // day, group and city. Year, Month, Week and Prov are selected without being
                // grouped, so every row in a group must carry the same value for each of them.
                command.Group = new GroupBy(new Column[] { ReportTables.GroupReportCityRegion.Day, ReportTables.GroupReportCityRegion.GroupId, ReportTables.GroupReportCityRegion.City });    //不分维度
                // Writes the merged rows back into GroupReportCityRegion, the table they were read
                // from, next to the device 1 and 2 rows. The last three target columns receive
                // round(Cost) divided by the summed OcpcConversionsDetail19, 17 and 3 counts. For
                // example, Cost 300 over 6 conversions stores 50, while a zero count leaves the
                // result to the database's division rule.
                total += ReportTables.GroupReportCityRegion
                    .InsertSelect(new SqlColumn[] {
                        ReportTables.GroupReportCityRegion.Device,
                        ReportTables.GroupReportCityRegion.GroupId, ReportTables.GroupReportCityRegion.Year, ReportTables.GroupReportCityRegion.Month,
                        ReportTables.GroupReportCityRegion.Day, ReportTables.GroupReportCityRegion.Week, ReportTables.GroupReportCityRegion.Prov, ReportTables.GroupReportCityRegion.City,
                        ReportTables.GroupReportCityRegion.Display, ReportTables.GroupReportCityRegion.Click, ReportTables.GroupReportCityRegion.Cost,
                        ReportTables.GroupReportCityRegion.CPC, ReportTables.GroupReportCityRegion.CTR, ReportTables.GroupReportCityRegion.CPM,
                        ReportTables.GroupReportCityRegion.OcpcConversionsDetail1,
                        ReportTables.GroupReportCityRegion.OcpcConversionsDetail19,
                        ReportTables.GroupReportCityRegion.OcpcConversionsDetail17,
                        ReportTables.GroupReportCityRegion.OcpcConversionsDetail18,
                        ReportTables.GroupReportCityRegion.OcpcConversionsDetail43,
                        ReportTables.GroupReportCityRegion.OcpcConversionsDetail51,
                        ReportTables.GroupReportCityRegion.OcpcConversionsDetail5,
                        ReportTables.GroupReportCityRegion.OcpcConversionsDetail16,
                        ReportTables.GroupReportCityRegion.OcpcConversionsDetail3,
                        ReportTables.GroupReportCityRegion.OcpcConversionsDetail2,
                        ReportTables.GroupReportCityRegion.OcpcConversionsDetail30,
                        ReportTables.GroupReportCityRegion.OcpcConversionsDetail35,
                        ReportTables.GroupReportCityRegion.OcpcConversionsDetail32,
                        ReportTables.GroupReportCityRegion.OcpcConversionsDetail7,
                        ReportTables.GroupReportCityRegion.OcpcConversionsDetail10,
                        ReportTables.GroupReportCityRegion.OcpcConversionsDetail20,
                        ReportTables.GroupReportCityRegion.OcpcConversionsDetail6,
                        ReportTables.GroupReportCityRegion.OcpcConversionsDetail50,
                        ReportTables.GroupReportCityRegion.OcpcConversionsDetail41,
                        ReportTables.GroupReportCityRegion.OcpcConversionsDetail42,
                        ReportTables.GroupReportCityRegion.OcpcConversionsDetail8,
                        ReportTables.GroupReportCityRegion.OcpcConversionsDetail31,
                        ReportTables.GroupReportCityRegion.OcpcConversionsDetail33,
                        ReportTables.GroupReportCityRegion.OcpcConversionsDetail12,
                        ReportTables.GroupReportCityRegion.OcpcConversionsDetail34,
                        ReportTables.GroupReportCityRegion.OcpcConversionsDetail36,
                        ReportTables.GroupReportCityRegion.OcpcConversionsDetail40,
                        ReportTables.GroupReportCityRegion.OcpcConversionsDetail15,
                        ReportTables.GroupReportCityRegion.OcpcConversionsDetail9,
                        ReportTables.GroupReportCityRegion.OcpcConversionsDetail14,
                        ReportTables.GroupReportCityRegion.OcpcConversionsDetail27,
                        ReportTables.GroupReportCityRegion.OcpcLandingPageConversionsDetail99,
                        ReportTables.GroupReportCityRegion.OcpcConversionsDetail4,
                        ReportTables.GroupReportCityRegion.OcpcConversionsDetail25,
                        ReportTables.GroupReportCityRegion.OcpcConversionsDetail26,
                        ReportTables.GroupReportCityRegion.OcpcConversionsDetail52,
                        ReportTables.GroupReportCityRegion.OcpcConversionsDetail28,
                        ReportTables.GroupReportCityRegion.OcpcConversionsDetail49,
                        ReportTables.GroupReportCityRegion.OcpcAppConversionsDetail99,
                        ReportTables.GroupReportCityRegion.BzTelClicks,
                        ReportTables.GroupReportCityRegion.BzMsgClicks,
                        ReportTables.GroupReportCityRegion.BzFormSubmits,
                        ReportTables.GroupReportCityRegion.BzValidConsultNum,
                        ReportTables.GroupReportCityRegion.BzHighqualityNum,
                        ReportTables.GroupReportCityRegion.ZxServiceOnlineNum,
                        ReportTables.GroupReportCityRegion.ZxValidConsultNum,
                        ReportTables.GroupReportCityRegion.ZxHighqualityNum,
                        ReportTables.GroupReportCityRegion.ZxPhoneNum,
                        ReportTables.GroupReportCityRegion.ZxSiteClicks,
                        ReportTables.GroupReportCityRegion.ZxArticleClicks,
                        ReportTables.GroupReportCityRegion.OcpcConversionsDetail19Cost, ReportTables.GroupReportCityRegion.OcpcConversionsDetail17Cost, ReportTables.GroupReportCityRegion.OcpcConversionsDetail3Cost
                    }, command).ExecuteNonQuery(GetDbIndex(auth));
            }
            {
                // Province step. It reads the group city table again, now including the device-0
                // rows written just above, so it must run after the merge. Device comes from the
                // table instead of a constant and City is dropped. The ratios are rebuilt from
                // summed totals. For example, city A with 10 clicks on 1000 displays and city B
                // with 90 on 1000 give the province CTR 100*100/2000 = 5, not an average of
                // per-city values.
                Command command = ReportTables.GroupReportCityRegion.Select(new SqlColumn[] {
                        ReportTables.GroupReportCityRegion.Device, ReportTables.GroupReportCityRegion.GroupId, ReportTables.GroupReportCityRegion.Year, ReportTables.GroupReportCityRegion.Month,
                        ReportTables.GroupReportCityRegion.Day, ReportTables.GroupReportCityRegion.Week, ReportTables.GroupReportCityRegion.Prov,
                        ReportTables.GroupReportCityRegion.Display.SUM(),
                        ReportTables.GroupReportCityRegion.Click.SUM(),
                        ReportTables.GroupReportCityRegion.Cost.SUM(),
                        Column.To(Column.ToRound(ReportTables.GroupReportCityRegion.Cost.SUM()) / ReportTables.GroupReportCityRegion.Click.SUM()),
                        Column.To(Column.ToRound(ReportTables.GroupReportCityRegion.Click.SUM()) * Column.ToValue(100) / ReportTables.GroupReportCityRegion.Display.SUM()),
                        Column.To(Column.ToRound(ReportTables.GroupReportCityRegion.Cost.SUM()) / ReportTables.GroupReportCityRegion.Display.SUM() * Column.ToValue(1000)),
                        ReportTables.GroupReportCityRegion.OcpcConversionsDetail1.SUM(),
                        ReportTables.GroupReportCityRegion.OcpcConversionsDetail19.SUM(),
                        ReportTables.GroupReportCityRegion.OcpcConversionsDetail17.SUM(),
                        ReportTables.GroupReportCityRegion.OcpcConversionsDetail18.SUM(),
                        ReportTables.GroupReportCityRegion.OcpcConversionsDetail43.SUM(),
                        ReportTables.GroupReportCityRegion.OcpcConversionsDetail51.SUM(),
                        ReportTables.GroupReportCityRegion.OcpcConversionsDetail5.SUM(),
                        ReportTables.GroupReportCityRegion.OcpcConversionsDetail16.SUM(),
                        ReportTables.GroupReportCityRegion.OcpcConversionsDetail3.SUM(),
                        ReportTables.GroupReportCityRegion.OcpcConversionsDetail2.SUM(),
                        ReportTables.GroupReportCityRegion.OcpcConversionsDetail30.SUM(),
                        ReportTables.GroupReportCityRegion.OcpcConversionsDetail35.SUM(),
                        ReportTables.GroupReportCityRegion.OcpcConversionsDetail32.SUM(),
                        ReportTables.GroupReportCityRegion.OcpcConversionsDetail7.SUM(),
                        ReportTables.GroupReportCityRegion.OcpcConversionsDetail10.SUM(),
                        ReportTables.GroupReportCityRegion.OcpcConversionsDetail20.SUM(),
                        ReportTables.GroupReportCityRegion.OcpcConversionsDetail6.SUM(),
                        ReportTables.GroupReportCityRegion.OcpcConversionsDetail50.SUM(),
                        ReportTables.GroupReportCityRegion.OcpcConversionsDetail41.SUM(),
                        ReportTables.GroupReportCityRegion.OcpcConversionsDetail42.SUM(),
                        ReportTables.GroupReportCityRegion.OcpcConversionsDetail8.SUM(),
                        ReportTables.GroupReportCityRegion.OcpcConversionsDetail31.SUM(),
                        ReportTables.GroupReportCityRegion.OcpcConversionsDetail33.SUM(),
                        ReportTables.GroupReportCityRegion.OcpcConversionsDetail12.SUM(),
                        ReportTables.GroupReportCityRegion.OcpcConversionsDetail34.SUM(),
                        ReportTables.GroupReportCityRegion.OcpcConversionsDetail36.SUM(),
                        ReportTables.GroupReportCityRegion.OcpcConversionsDetail40.SUM(),
                        ReportTables.GroupReportCityRegion.OcpcConversionsDetail15.SUM(),
                        ReportTables.GroupReportCityRegion.OcpcConversionsDetail9.SUM(),
                        ReportTables.GroupReportCityRegion.OcpcConversionsDetail14.SUM(),
                        ReportTables.GroupReportCityRegion.OcpcConversionsDetail27.SUM(),
                        ReportTables.GroupReportCityRegion.OcpcLandingPageConversionsDetail99.SUM(),
                        ReportTables.GroupReportCityRegion.OcpcConversionsDetail4.SUM(),
                        ReportTables.GroupReportCityRegion.OcpcConversionsDetail25.SUM(),
                        ReportTables.GroupReportCityRegion.OcpcConversionsDetail26.SUM(),
                        ReportTables.GroupReportCityRegion.OcpcConversionsDetail52.SUM(),
                        ReportTables.GroupReportCityRegion.OcpcConversionsDetail28.SUM(),
                        ReportTables.GroupReportCityRegion.OcpcConversionsDetail49.SUM(),
                        ReportTables.GroupReportCityRegion.OcpcAppConversionsDetail99.SUM(),
                        ReportTables.GroupReportCityRegion.BzTelClicks.SUM(),
                        ReportTables.GroupReportCityRegion.BzMsgClicks.SUM(),
                        ReportTables.GroupReportCityRegion.BzFormSubmits.SUM(),
                        ReportTables.GroupReportCityRegion.BzValidConsultNum.SUM(),
                        ReportTables.GroupReportCityRegion.BzHighqualityNum.SUM(),
                        ReportTables.GroupReportCityRegion.ZxServiceOnlineNum.SUM(),
                        ReportTables.GroupReportCityRegion.ZxValidConsultNum.SUM(),
                        ReportTables.GroupReportCityRegion.ZxHighqualityNum.SUM(),
                        ReportTables.GroupReportCityRegion.ZxPhoneNum.SUM(),
                        ReportTables.GroupReportCityRegion.ZxSiteClicks.SUM(),
                        ReportTables.GroupReportCityRegion.ZxArticleClicks.SUM(),
                        Column.To(Column.ToRound(ReportTables.GroupReportCityRegion.Cost.SUM()) / ReportTables.GroupReportCityRegion.OcpcConversionsDetail19.SUM()), //线索成本
                        Column.To(Column.ToRound(ReportTables.GroupReportCityRegion.Cost.SUM()) / ReportTables.GroupReportCityRegion.OcpcConversionsDetail17.SUM()),
                        Column.To(Column.ToRound(ReportTables.GroupReportCityRegion.Cost.SUM()) / ReportTables.GroupReportCityRegion.OcpcConversionsDetail3.SUM()) //转化成本
                    });
                // No device filter here: rows for devices 1 and 2 and the merged device 0 are all
                // read. Because Device is grouped, each device keeps its own province rows, so the
                // province table gets a device-0 total beside the per-device rows.
                command.WhereBuilder =
                    ReportTables.GroupReportCityRegion.Day >= startDay & ReportTables.GroupReportCityRegion.Day <= endDay;    //每天
                // Produces one output row per device, day, group and province. Year, Month and
                // Week are selected ungrouped, so they must be uniform within each such group.
                command.Group = new GroupBy(new Column[] { ReportTables.GroupReportCityRegion.Device, ReportTables.GroupReportCityRegion.Day, ReportTables.GroupReportCityRegion.GroupId, ReportTables.GroupReportCityRegion.Prov });
                // Inserts into GroupReportProvRegion by position, so its column order has to
                // follow the select list above entry for entry through all the conversion and
                // consult metrics. The returned count is added to total.
                total += ReportTables.GroupReportProvRegion.InsertSelect(new SqlColumn[] {
                        ReportTables.GroupReportProvRegion.Device,
                        ReportTables.GroupReportProvRegion.GroupId, ReportTables.GroupReportProvRegion.Year, ReportTables.GroupReportProvRegion.Month,
                        ReportTables.GroupReportProvRegion.Day, ReportTables.GroupReportProvRegion.Week, ReportTables.GroupReportProvRegion.Prov,
                        ReportTables.GroupReportProvRegion.Display, ReportTables.GroupReportProvRegion.Click, ReportTables.GroupReportProvRegion.Cost,
                        ReportTables.GroupReportProvRegion.CPC, ReportTables.GroupReportProvRegion.CTR, ReportTables.GroupReportProvRegion.CPM,
                        ReportTables.GroupReportProvRegion.OcpcConversionsDetail1,
                        ReportTables.GroupReportProvRegion.OcpcConversionsDetail19,
                        ReportTables.GroupReportProvRegion.OcpcConversionsDetail17,
                        ReportTables.GroupReportProvRegion.OcpcConversionsDetail18,
                        ReportTables.GroupReportProvRegion.OcpcConversionsDetail43,
                        ReportTables.GroupReportProvRegion.OcpcConversionsDetail51,
                        ReportTables.GroupReportProvRegion.OcpcConversionsDetail5,
                        ReportTables.GroupReportProvRegion.OcpcConversionsDetail16,
                        ReportTables.GroupReportProvRegion.OcpcConversionsDetail3,
                        ReportTables.GroupReportProvRegion.OcpcConversionsDetail2,
                        ReportTables.GroupReportProvRegion.OcpcConversionsDetail30,
                        ReportTables.GroupReportProvRegion.OcpcConversionsDetail35,
                        ReportTables.GroupReportProvRegion.OcpcConversionsDetail32,
                        ReportTables.GroupReportProvRegion.OcpcConversionsDetail7,
                        ReportTables.GroupReportProvRegion.OcpcConversionsDetail10,
                        ReportTables.GroupReportProvRegion.OcpcConversionsDetail20,
                        ReportTables.GroupReportProvRegion.OcpcConversionsDetail6,
                        ReportTables.GroupReportProvRegion.OcpcConversionsDetail50,
                        ReportTables.GroupReportProvRegion.OcpcConversionsDetail41,
                        ReportTables.GroupReportProvRegion.OcpcConversionsDetail42,
                        ReportTables.GroupReportProvRegion.OcpcConversionsDetail8,
                        ReportTables.GroupReportProvRegion.OcpcConversionsDetail31,
                        ReportTables.GroupReportProvRegion.OcpcConversionsDetail33,
                        ReportTables.GroupReportProvRegion.OcpcConversionsDetail12,
                        ReportTables.GroupReportProvRegion.OcpcConversionsDetail34,
                        ReportTables.GroupReportProvRegion.OcpcConversionsDetail36,
                        ReportTables.GroupReportProvRegion.OcpcConversionsDetail40,
                        ReportTables.GroupReportProvRegion.OcpcConversionsDetail15,
                        ReportTables.GroupReportProvRegion.OcpcConversionsDetail9,
                        ReportTables.GroupReportProvRegion.OcpcConversionsDetail14,
                        ReportTables.GroupReportProvRegion.OcpcConversionsDetail27,
                        ReportTables.GroupReportProvRegion.OcpcLandingPageConversionsDetail99,
                        ReportTables.GroupReportProvRegion.OcpcConversionsDetail4,
                        ReportTables.GroupReportProvRegion.OcpcConversionsDetail25,
                        ReportTables.GroupReportProvRegion.OcpcConversionsDetail26,
                        ReportTables.GroupReportProvRegion.OcpcConversionsDetail52,
                        ReportTables.GroupReportProvRegion.OcpcConversionsDetail28,
                        ReportTables.GroupReportProvRegion.OcpcConversionsDetail49,
                        ReportTables.GroupReportProvRegion.OcpcAppConversionsDetail99,
                        ReportTables.GroupReportProvRegion.BzTelClicks,
                        ReportTables.GroupReportProvRegion.BzMsgClicks,
                        ReportTables.GroupReportProvRegion.BzFormSubmits,
                        ReportTables.GroupReportProvRegion.BzValidConsultNum,
                        ReportTables.GroupReportProvRegion.BzHighqualityNum,
                        ReportTables.GroupReportProvRegion.ZxServiceOnlineNum,
                        ReportTables.GroupReportProvRegion.ZxValidConsultNum,
                        ReportTables.GroupReportProvRegion.ZxHighqualityNum,
                        ReportTables.GroupReportProvRegion.ZxPhoneNum,
                        ReportTables.GroupReportProvRegion.ZxSiteClicks,
                        ReportTables.GroupReportProvRegion.ZxArticleClicks,
                        ReportTables.GroupReportCityRegion.OcpcConversionsDetail19Cost, ReportTables.GroupReportCityRegion.OcpcConversionsDetail17Cost, ReportTables.GroupReportCityRegion.OcpcConversionsDetail3Cost
                    }, command).ExecuteNonQuery(GetDbIndex(auth));
            }
            // The plan and account roll-ups below run only when the platform is Baidu. Other
            // search platforms stop after the two group steps, with two results in total.
            if ((EPlatform)auth.Plat == EPlatform.baidu)   //直接统计plan和account
            {
                {
                    // Plan city step. It maps each group city row to its plan through GroupList
                    // and carries only Display, Click, Cost and the three ratios; none of the
                    // conversion or consult metrics reach plan or account tables. PlanId comes
                    // from GroupList and everything else from the report rows.
                    Command command = ReportTables.GroupList.Select(new SqlColumn[] {
                        ReportTables.GroupList.PlanId,
                        ReportTables.GroupReportCityRegion.Device, ReportTables.GroupReportCityRegion.Year, ReportTables.GroupReportCityRegion.Month,
                        ReportTables.GroupReportCityRegion.Day, ReportTables.GroupReportCityRegion.Week, ReportTables.GroupReportCityRegion.Prov, ReportTables.GroupReportCityRegion.City,
                        ReportTables.GroupReportCityRegion.Display.SUM(),
                        ReportTables.GroupReportCityRegion.Click.SUM(),
                        ReportTables.GroupReportCityRegion.Cost.SUM(),
                        Column.To(Column.ToRound(ReportTables.GroupReportCityRegion.Cost.SUM()) / ReportTables.GroupReportCityRegion.Click.SUM()),
                        Column.To(Column.ToRound(ReportTables.GroupReportCityRegion.Click.SUM()) * Column.ToValue(100) / ReportTables.GroupReportCityRegion.Display.SUM()),
                        Column.To(Column.ToRound(ReportTables.GroupReportCityRegion.Cost.SUM()) / ReportTables.GroupReportCityRegion.Display.SUM() * Column.ToValue(1000))
                    });
                    // The same inclusive day window applies. Device is not filtered, so the
                    // device-0 rows from the merge step become device-0 plan rows alongside device
                    // 1 and 2 plan rows.
                    command.WhereBuilder =
                        ReportTables.GroupReportCityRegion.Day >= startDay & ReportTables.GroupReportCityRegion.Day <= endDay;    //每天
                    // Inner join on GroupId. Report rows whose group has no GroupList entry are
                    // dropped from the plan totals. A group listed more than once would have each
                    // of its report rows counted once per matching entry.
                    command.InnerJoin(ReportTables.GroupList, ReportTables.GroupReportCityRegion, new ColumnPair[] { new ColumnPair(ReportTables.GroupList.GroupId, ReportTables.GroupReportCityRegion.GroupId) });
                    // Produces one row per plan, device, day and city. Clicks, displays and cost
                    // from every group of a plan in that city are summed before the ratios are
                    // taken.
                    command.Group = new GroupBy(new Column[] { ReportTables.GroupList.PlanId, ReportTables.GroupReportCityRegion.Device, ReportTables.GroupReportCityRegion.Day, ReportTables.GroupReportCityRegion.City });
                    // Fills PlanReportCityRegion, which the plan province step later reads back,
                    // so this block has to run before that one.
                    total += ReportTables.PlanReportCityRegion
                        .InsertSelect(new SqlColumn[] {
                            ReportTables.PlanReportCityRegion.PlanId,
                            ReportTables.PlanReportCityRegion.Device,
                            ReportTables.PlanReportCityRegion.Year, ReportTables.PlanReportCityRegion.Month,
                            ReportTables.PlanReportCityRegion.Day, ReportTables.PlanReportCityRegion.Week, ReportTables.PlanReportCityRegion.Prov, ReportTables.PlanReportCityRegion.City,
                            ReportTables.PlanReportCityRegion.Display, ReportTables.PlanReportCityRegion.Click, ReportTables.PlanReportCityRegion.Cost,
                            ReportTables.PlanReportCityRegion.CPC, ReportTables.PlanReportCityRegion.CTR, ReportTables.PlanReportCityRegion.CPM
                        }, command).ExecuteNonQuery(GetDbIndex(auth));
                }
                {
                    // Account city step. The platform number and auth.AccountId enter as
                    // constants, and no WHERE term limits which groups are read. Every group city
                    // row in the day window, in the database GetDbIndex(auth) selects, is
                    // therefore credited to that one account.
                    Command command = ReportTables.GroupReportCityRegion.Select(new SqlColumn[] {
                        Column.ToValue((int)auth.Plat), Column.ToValue(auth.AccountId), ReportTables.GroupReportCityRegion.Device,
                        ReportTables.GroupReportCityRegion.Year, ReportTables.GroupReportCityRegion.Month,
                        ReportTables.GroupReportCityRegion.Day, ReportTables.GroupReportCityRegion.Week, ReportTables.GroupReportCityRegion.Prov, ReportTables.GroupReportCityRegion.City,
                        ReportTables.GroupReportCityRegion.Display.SUM(),
                        ReportTables.GroupReportCityRegion.Click.SUM(),
                        ReportTables.GroupReportCityRegion.Cost.SUM(),
                        Column.To(Column.ToRound(ReportTables.GroupReportCityRegion.Cost.SUM()) / ReportTables.GroupReportCityRegion.Click.SUM()),
                        Column.To(Column.ToRound(ReportTables.GroupReportCityRegion.Click.SUM()) * Column.ToValue(100) / ReportTables.GroupReportCityRegion.Display.SUM()),
                        Column.To(Column.ToRound(ReportTables.GroupReportCityRegion.Cost.SUM()) / ReportTables.GroupReportCityRegion.Display.SUM() * Column.ToValue(1000))
                    });
                    // Only the day window filters rows. Devices 1, 2 and 0 all pass and stay apart
                    // through the Device grouping, as in the plan step.
                    command.WhereBuilder =
                        ReportTables.GroupReportCityRegion.Day >= startDay & ReportTables.GroupReportCityRegion.Day <= endDay; //每天
                    // GroupId is not grouped, so all groups merge into one row per device, day and
                    // city. Prov and the date parts are selected ungrouped and must agree within
                    // each city and day.
                    command.Group = new GroupBy(new Column[] { ReportTables.GroupReportCityRegion.Device, ReportTables.GroupReportCityRegion.Day, ReportTables.GroupReportCityRegion.City });
                    // Fills AccountReportCityRegion, which is the only source of the account
                    // province step at the end. That step depends on this insert having run first.
                    total += ReportTables.AccountReportCityRegion
                        .InsertSelect(new SqlColumn[] {
                            ReportTables.AccountReportCityRegion.PlatId, ReportTables.AccountReportCityRegion.AccountId,
                            ReportTables.AccountReportCityRegion.Device,
                            ReportTables.AccountReportCityRegion.Year, ReportTables.AccountReportCityRegion.Month,
                            ReportTables.AccountReportCityRegion.Day, ReportTables.AccountReportCityRegion.Week, ReportTables.AccountReportCityRegion.Prov, ReportTables.AccountReportCityRegion.City,
                            ReportTables.AccountReportCityRegion.Display, ReportTables.AccountReportCityRegion.Click, ReportTables.AccountReportCityRegion.Cost,
                            ReportTables.AccountReportCityRegion.CPC, ReportTables.AccountReportCityRegion.CTR, ReportTables.AccountReportCityRegion.CPM
                        }, command).ExecuteNonQuery(GetDbIndex(auth));
                }
                {
                    // Plan province step. It re-aggregates the plan city rows filled two blocks
                    // above rather than the group tables, using the same ratio formulas over the
                    // new sums.
                    Command command = ReportTables.PlanReportCityRegion.Select(new SqlColumn[] {
                        ReportTables.PlanReportCityRegion.Device, ReportTables.PlanReportCityRegion.PlanId, ReportTables.PlanReportCityRegion.Year, ReportTables.PlanReportCityRegion.Month,
                        ReportTables.PlanReportCityRegion.Day, ReportTables.PlanReportCityRegion.Week, ReportTables.PlanReportCityRegion.Prov,
                        ReportTables.PlanReportCityRegion.Display.SUM(),
                        ReportTables.PlanReportCityRegion.Click.SUM(),
                        ReportTables.PlanReportCityRegion.Cost.SUM(),
                        Column.To(Column.ToRound(ReportTables.PlanReportCityRegion.Cost.SUM()) / ReportTables.PlanReportCityRegion.Click.SUM()),
                        Column.To(Column.ToRound(ReportTables.PlanReportCityRegion.Click.SUM()) * Column.ToValue(100) / ReportTables.PlanReportCityRegion.Display.SUM()),
                        Column.To(Column.ToRound(ReportTables.PlanReportCityRegion.Cost.SUM()) / ReportTables.PlanReportCityRegion.Display.SUM() * Column.ToValue(1000))
                    });
                    // Uses the same inclusive window as the step that filled PlanReportCityRegion,
                    // so it reads those days together with any rows the table already held for
                    // them.
                    command.WhereBuilder =
                        ReportTables.PlanReportCityRegion.Day >= startDay & ReportTables.PlanReportCityRegion.Day <= endDay;    //每天
                    // City leaves the grouping, giving one row per device, day, plan and province.
                    // Year, Month and Week stay ungrouped and must match within each group.
                    command.Group = new GroupBy(new Column[] { ReportTables.PlanReportCityRegion.Device, ReportTables.PlanReportCityRegion.Day, ReportTables.PlanReportCityRegion.PlanId, ReportTables.PlanReportCityRegion.Prov });
                    // Positional insert into PlanReportProvRegion. Its thirteen target columns
                    // pair with the thirteen select columns above in the same order, starting with
                    // Device and then PlanId.
                    total += ReportTables.PlanReportProvRegion.InsertSelect(new SqlColumn[] {
                            ReportTables.PlanReportProvRegion.Device,
                            ReportTables.PlanReportProvRegion.PlanId, ReportTables.PlanReportProvRegion.Year, ReportTables.PlanReportProvRegion.Month,
                            ReportTables.PlanReportProvRegion.Day, ReportTables.PlanReportProvRegion.Week, ReportTables.PlanReportProvRegion.Prov,
                            ReportTables.PlanReportProvRegion.Display, ReportTables.PlanReportProvRegion.Click, ReportTables.PlanReportProvRegion.Cost,
                            ReportTables.PlanReportProvRegion.CPC, ReportTables.PlanReportProvRegion.CTR, ReportTables.PlanReportProvRegion.CPM
                        }, command).ExecuteNonQuery(GetDbIndex(auth));
                }
                {
                    // Account province step, re-aggregating AccountReportCityRegion. PlatId is
                    // selected without being grouped, so it must be the same on every row of an
                    // account, device, day and province group.
                    Command command = ReportTables.AccountReportCityRegion.Select(new SqlColumn[] {
                        ReportTables.AccountReportCityRegion.PlatId, ReportTables.AccountReportCityRegion.Device, ReportTables.AccountReportCityRegion.AccountId, ReportTables.AccountReportCityRegion.Year, ReportTables.AccountReportCityRegion.Month,
                        ReportTables.AccountReportCityRegion.Day, ReportTables.AccountReportCityRegion.Week, ReportTables.AccountReportCityRegion.Prov,
                        ReportTables.AccountReportCityRegion.Display.SUM(),
                        ReportTables.AccountReportCityRegion.Click.SUM(),
                        ReportTables.AccountReportCityRegion.Cost.SUM(),
                        Column.To(Column.ToRound(ReportTables.AccountReportCityRegion.Cost.SUM()) / ReportTables.AccountReportCityRegion.Click.SUM()),
                        Column.To(Column.ToRound(ReportTables.AccountReportCityRegion.Click.SUM()) * Column.ToValue(100) / ReportTables.AccountReportCityRegion.Display.SUM()),
                        Column.To(Column.ToRound(ReportTables.AccountReportCityRegion.Cost.SUM()) / ReportTables.AccountReportCityRegion.Display.SUM() * Column.ToValue(1000))
                    });
                    // Inclusive day window over the account city table, with no account filter.
                    // Any account with rows on these days gets province rows here, not only
                    // auth.AccountId.
                    command.WhereBuilder =
                        ReportTables.AccountReportCityRegion.Day >= startDay & ReportTables.AccountReportCityRegion.Day <= endDay;    //每天
                    // Grouping by AccountId keeps separate accounts apart if the table holds more
                    // than one, unlike the account city step, which merged groups under a constant
                    // id.
                    command.Group = new GroupBy(new Column[] { ReportTables.AccountReportCityRegion.Device, ReportTables.AccountReportCityRegion.Day, ReportTables.AccountReportCityRegion.AccountId, ReportTables.AccountReportCityRegion.Prov });
                    // Final insert. PlatId, Device and AccountId come first in both lists and must
                    // stay in that matching order for the values to land in the right columns.
                    total += ReportTables.AccountReportProvRegion.InsertSelect(new SqlColumn[] {
                            ReportTables.AccountReportProvRegion.PlatId, ReportTables.AccountReportProvRegion.Device, ReportTables.AccountReportProvRegion.AccountId, ReportTables.AccountReportProvRegion.Year, ReportTables.AccountReportProvRegion.Month,
                            ReportTables.AccountReportProvRegion.Day, ReportTables.AccountReportProvRegion.Week, ReportTables.AccountReportProvRegion.Prov,
                            ReportTables.AccountReportProvRegion.Display, ReportTables.AccountReportProvRegion.Click, ReportTables.AccountReportProvRegion.Cost,
                            ReportTables.AccountReportProvRegion.CPC, ReportTables.AccountReportProvRegion.CTR, ReportTables.AccountReportProvRegion.CPM
                        }, command).ExecuteNonQuery(GetDbIndex(auth));
                }
            }
            // Returns 0 for non-search platforms. Otherwise it returns the combined
            // ExecuteNonQuery results of the two group steps, plus the four plan and account steps
            // on Baidu.
            return total;
        }
    }
}
