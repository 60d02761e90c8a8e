/*
 * Rolls hourly keyword report rows up into aggregate rows with INSERT ... SELECT statements over a
 * day range, and returns the sum of the counts those inserts report. For search platforms, it
 * first sums the device 1 and device 2 rows of each keyword, day and hour into one new row. That
 * row is written back to the keyword hour table under device 0, with CPC, CTR, CPM and three
 * cost-per-conversion ratios recomputed from the sums. For the BAIDU platform, it then aggregates
 * keyword hour rows into plan hour rows through the keyword list join, and into account hour rows.
 * The steps reuse one command variable, which is reassigned before each insert, and every insert
 * runs against the database chosen by GetDbIndex(auth).
 */
using System;
using System.Linq;
using System.Data;
using Prilarix.Common;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using Prilarix.Data.V3;
using Prilarix.Data.V3.SEM;


namespace Prilarix.BllSEM
{
    public partial class DataMethods
    {
        /// <summary>
        /// 积分小时统计
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int StatisKeywordHour(QuaveNor.Auth auth, DateTime startDate, DateTime endDate)
        {
            // Platforms that are not search platforms do no work. They write nothing and report
            // zero rows.
            if (!SDK.ReportManager.IsSearch(auth.Plat))
            {
                // Zero here means nothing was attempted. A search platform whose inserts affect no
                // rows can also return zero further down.
                return 0;
            }
            else
            {

                // These two day values bound every step below, and both ends are inclusive because
                // the filters use >= and <=.
                int startDay = startDate.GetDay();
                int endDay = endDate.GetDay();
                //1关键词/积分小时统计实体
                Command command = ReportTables.KeywordReportHour.Select(Column.ToValue(0), ReportTables.KeywordReportHour.KeywordId,
               ReportTables.KeywordReportHour.Year, ReportTables.KeywordReportHour.Month, ReportTables.KeywordReportHour.Day, ReportTables.KeywordReportHour.Week, ReportTables.KeywordReportHour.Hour,
               ReportTables.KeywordReportHour.Display.SUM(), ReportTables.KeywordReportHour.Click.SUM(), ReportTables.KeywordReportHour.Cost.SUM(),
               (ReportTables.KeywordReportHour.Cost.SUM().ToRound() / ReportTables.KeywordReportHour.Click.SUM()).To(),
               (ReportTables.KeywordReportHour.Click.SUM().ToRound() * Column.ToValue(100) / ReportTables.KeywordReportHour.Display.SUM()).To(),
               (ReportTables.KeywordReportHour.Cost.SUM().ToRound() / ReportTables.KeywordReportHour.Display.SUM() * Column.ToValue(1000)).To(),
               ReportTables.KeywordReportHour.OcpcConversionsDetail1.SUM(), ReportTables.KeywordReportHour.OcpcConversionsDetail19.SUM(),
               ReportTables.KeywordReportHour.OcpcConversionsDetail17.SUM(), ReportTables.KeywordReportHour.OcpcConversionsDetail18.SUM(),
               ReportTables.KeywordReportHour.OcpcConversionsDetail43.SUM(), ReportTables.KeywordReportHour.OcpcConversionsDetail51.SUM(),
               ReportTables.KeywordReportHour.OcpcConversionsDetail5.SUM(), ReportTables.KeywordReportHour.OcpcConversionsDetail16.SUM(),
               ReportTables.KeywordReportHour.OcpcConversionsDetail3.SUM(), ReportTables.KeywordReportHour.OcpcConversionsDetail2.SUM(),
               ReportTables.KeywordReportHour.OcpcConversionsDetail30.SUM(), ReportTables.KeywordReportHour.OcpcConversionsDetail35.SUM(),
               ReportTables.KeywordReportHour.OcpcConversionsDetail32.SUM(), ReportTables.KeywordReportHour.OcpcConversionsDetail7.SUM(),
               ReportTables.KeywordReportHour.OcpcConversionsDetail10.SUM(), ReportTables.KeywordReportHour.OcpcConversionsDetail20.SUM(),
               ReportTables.KeywordReportHour.OcpcConversionsDetail6.SUM(), ReportTables.KeywordReportHour.OcpcConversionsDetail50.SUM(),
               ReportTables.KeywordReportHour.OcpcConversionsDetail41.SUM(), ReportTables.KeywordReportHour.OcpcConversionsDetail42.SUM(),
               ReportTables.KeywordReportHour.OcpcConversionsDetail8.SUM(), ReportTables.KeywordReportHour.OcpcConversionsDetail31.SUM(),
               ReportTables.KeywordReportHour.OcpcConversionsDetail33.SUM(), ReportTables.KeywordReportHour.OcpcConversionsDetail12.SUM(),
               ReportTables.KeywordReportHour.OcpcConversionsDetail34.SUM(), ReportTables.KeywordReportHour.OcpcConversionsDetail36.SUM(),
               ReportTables.KeywordReportHour.OcpcConversionsDetail40.SUM(), ReportTables.KeywordReportHour.OcpcConversionsDetail15.SUM(),
               ReportTables.KeywordReportHour.OcpcConversionsDetail9.SUM(), ReportTables.KeywordReportHour.OcpcConversionsDetail14.SUM(),
               ReportTables.KeywordReportHour.OcpcConversionsDetail27.SUM(), ReportTables.KeywordReportHour.OcpcLandingPageConversionsDetail99.SUM(),
               ReportTables.KeywordReportHour.OcpcConversionsDetail4.SUM(), ReportTables.KeywordReportHour.OcpcConversionsDetail25.SUM(),
               ReportTables.KeywordReportHour.OcpcConversionsDetail26.SUM(), ReportTables.KeywordReportHour.OcpcConversionsDetail52.SUM(),
               ReportTables.KeywordReportHour.OcpcConversionsDetail28.SUM(), ReportTables.KeywordReportHour.OcpcConversionsDetail49.SUM(),
               ReportTables.KeywordReportHour.OcpcAppConversionsDetail99.SUM(), ReportTables.KeywordReportHour.BzTelClicks.SUM(),
               ReportTables.KeywordReportHour.BzMsgClicks.SUM(), ReportTables.KeywordReportHour.BzFormSubmits.SUM(),
               ReportTables.KeywordReportHour.BzValidConsultNum.SUM(), ReportTables.KeywordReportHour.BzHighqualityNum.SUM(),
               ReportTables.KeywordReportHour.ZxServiceOnlineNum.SUM(), ReportTables.KeywordReportHour.ZxValidConsultNum.SUM(),
               ReportTables.KeywordReportHour.ZxHighqualityNum.SUM(), ReportTables.KeywordReportHour.ZxPhoneNum.SUM(),
               ReportTables.KeywordReportHour.ZxSiteClicks.SUM(), ReportTables.KeywordReportHour.ZxArticleClicks.SUM(),
               (ReportTables.KeywordReportHour.Cost.SUM().ToRound() / ReportTables.KeywordReportHour.OcpcConversionsDetail19.SUM()).To(),
               (ReportTables.KeywordReportHour.Cost.SUM().ToRound() / ReportTables.KeywordReportHour.OcpcConversionsDetail17.SUM()).To(),
               (ReportTables.KeywordReportHour.Cost.SUM().ToRound() / ReportTables.KeywordReportHour.OcpcConversionsDetail3.SUM()).To()
                );
                // Only device 1 and device 2 rows are summed. Device 0 rows already present in the
                // table are therefore not folded back into the new totals.
                command.WhereBuilder = ReportTables.KeywordReportHour.Day >= startDay & ReportTables.KeywordReportHour.Day <= endDay
                        & ReportTables.KeywordReportHour.Device == new Value[] { 1, 2 };
                // Each output row covers one day, keyword and hour. Device is left out of the
                // grouping because the two devices are merged into a single row.
                command.Group = new GroupBy(new Column[] { ReportTables.KeywordReportHour.Day, ReportTables.KeywordReportHour.KeywordId, ReportTables.KeywordReportHour.Hour });
                // The target column list matches the select list by position. The constant 0 in
                // the first select column lands in Device, the sums land in their same-named
                // columns, and the last three ratios fill Detail19Cost, Detail17Cost and
                // Detail3Cost. Adding a metric needs an entry at the same position in both lists.
                // Example: cost 12.5, 5 clicks and 200 displays give CPC 12.5/5 = 2.5, CTR
                // 5*100/200 = 2.5 and CPM 12.5/200*1000 = 62.5.
                int keywordHour = ReportTables.KeywordReportHour.InsertSelect(new SqlColumn[] { ReportTables.KeywordReportHour.Device, ReportTables.KeywordReportHour.KeywordId,
               ReportTables.KeywordReportHour.Year, ReportTables.KeywordReportHour.Month, ReportTables.KeywordReportHour.Day, ReportTables.KeywordReportHour.Week, ReportTables.KeywordReportHour.Hour,
               ReportTables.KeywordReportHour.Display, ReportTables.KeywordReportHour.Click, ReportTables.KeywordReportHour.Cost, ReportTables.KeywordReportHour.CPC, ReportTables.KeywordReportHour.CTR, ReportTables.KeywordReportHour.CPM,
               ReportTables.KeywordReportHour.OcpcConversionsDetail1, ReportTables.KeywordReportHour.OcpcConversionsDetail19, ReportTables.KeywordReportHour.OcpcConversionsDetail17, ReportTables.KeywordReportHour.OcpcConversionsDetail18,
               ReportTables.KeywordReportHour.OcpcConversionsDetail43, ReportTables.KeywordReportHour.OcpcConversionsDetail51, ReportTables.KeywordReportHour.OcpcConversionsDetail5, ReportTables.KeywordReportHour.OcpcConversionsDetail16,
               ReportTables.KeywordReportHour.OcpcConversionsDetail3, ReportTables.KeywordReportHour.OcpcConversionsDetail2, ReportTables.KeywordReportHour.OcpcConversionsDetail30, ReportTables.KeywordReportHour.OcpcConversionsDetail35,
               ReportTables.KeywordReportHour.OcpcConversionsDetail32, ReportTables.KeywordReportHour.OcpcConversionsDetail7, ReportTables.KeywordReportHour.OcpcConversionsDetail10, ReportTables.KeywordReportHour.OcpcConversionsDetail20,
               ReportTables.KeywordReportHour.OcpcConversionsDetail6, ReportTables.KeywordReportHour.OcpcConversionsDetail50, ReportTables.KeywordReportHour.OcpcConversionsDetail41, ReportTables.KeywordReportHour.OcpcConversionsDetail42,
               ReportTables.KeywordReportHour.OcpcConversionsDetail8, ReportTables.KeywordReportHour.OcpcConversionsDetail31, ReportTables.KeywordReportHour.OcpcConversionsDetail33, ReportTables.KeywordReportHour.OcpcConversionsDetail12,
               ReportTables.KeywordReportHour.OcpcConversionsDetail34, ReportTables.KeywordReportHour.OcpcConversionsDetail36, ReportTables.KeywordReportHour.OcpcConversionsDetail40, ReportTables.KeywordReportHour.OcpcConversionsDetail15,
               ReportTables.KeywordReportHour.OcpcConversionsDetail9, ReportTables.KeywordReportHour.OcpcConversionsDetail14, ReportTables.KeywordReportHour.OcpcConversionsDetail27, ReportTables.KeywordReportHour.OcpcLandingPageConversionsDetail99,
               ReportTables.KeywordReportHour.OcpcConversionsDetail4, ReportTables.KeywordReportHour.OcpcConversionsDetail25, ReportTables.KeywordReportHour.OcpcConversionsDetail26, ReportTables.KeywordReportHour.OcpcConversionsDetail52,
               ReportTables.KeywordReportHour.OcpcConversionsDetail28, ReportTables.KeywordReportHour.OcpcConversionsDetail49, ReportTables.KeywordReportHour.OcpcAppConversionsDetail99, ReportTables.KeywordReportHour.BzTelClicks,
               ReportTables.KeywordReportHour.BzMsgClicks, ReportTables.KeywordReportHour.BzFormSubmits, ReportTables.KeywordReportHour.BzValidConsultNum, ReportTables.KeywordReportHour.BzHighqualityNum,
               ReportTables.KeywordReportHour.ZxServiceOnlineNum, ReportTables.KeywordReportHour.ZxValidConsultNum, ReportTables.KeywordReportHour.ZxHighqualityNum, ReportTables.KeywordReportHour.ZxPhoneNum,
               ReportTables.KeywordReportHour.ZxSiteClicks, ReportTables.KeywordReportHour.ZxArticleClicks,
               ReportTables.KeywordReportHour.OcpcConversionsDetail19Cost, ReportTables.KeywordReportHour.OcpcConversionsDetail17Cost, ReportTables.KeywordReportHour.OcpcConversionsDetail3Cost }, command)
                .ExecuteNonQuery(GetDbIndex(auth));
                // The count accumulates the value each ExecuteNonQuery returns. For search
                // platforms other than BAIDU, it holds only the keyword step's result.
                int count = 0;
                count += keywordHour;
                // The plan and account rollups run only for BAIDU. Other search platforms stop
                // after the keyword step.
                if ((EPlatform)auth.Plat == EPlatform.BAIDU)
                {
                    //2计划/积分小时统计实体
                    command = ReportTables.KeywordList.Select(ReportTables.KeywordList.PlanId, ReportTables.KeywordReportHour.Device, ReportTables.KeywordReportHour.Year, ReportTables.KeywordReportHour.Month, ReportTables.KeywordReportHour.Day, ReportTables.KeywordReportHour.Week, ReportTables.KeywordReportHour.Hour
                , ReportTables.KeywordReportHour.Display.SUM(), ReportTables.KeywordReportHour.Click.SUM(), ReportTables.KeywordReportHour.Cost.SUM(),
               (ReportTables.KeywordReportHour.Cost.SUM().ToRound() / ReportTables.KeywordReportHour.Click.SUM()).To(),
               (ReportTables.KeywordReportHour.Click.SUM().ToRound() * Column.ToValue(100) / ReportTables.KeywordReportHour.Display.SUM()).To(),
               (ReportTables.KeywordReportHour.Cost.SUM().ToRound() / ReportTables.KeywordReportHour.Display.SUM() * Column.ToValue(1000)).To());
                    // Unlike the keyword step, this filter has no device condition, so the device
                    // 0 rows just written by the keyword step are read too. Grouping by device
                    // keeps them as separate device 0 plan rows next to the per-device rows. The
                    // order of steps therefore matters: running this before the keyword insert
                    // would leave device 0 out for these days.
                    command.WhereBuilder = ReportTables.KeywordReportHour.Day >= startDay & ReportTables.KeywordReportHour.Day <= endDay;
                    // Grouping on the PlanId taken from KeywordList attributes each keyword's
                    // hourly figures to its plan.
                    command.Group = new GroupBy(new Column[] { ReportTables.KeywordList.PlanId, ReportTables.KeywordReportHour.Device, ReportTables.KeywordReportHour.Day, ReportTables.KeywordReportHour.Hour });
                    // Because this is an inner join, keyword hour rows with no matching
                    // KeywordList entry are dropped from the plan totals. CPC, CTR and CPM are
                    // recomputed from the plan's summed figures rather than averaged from keyword
                    // ratios.
                    command.InnerJoin(ReportTables.KeywordList, ReportTables.KeywordReportHour, new ColumnPair[] { new ColumnPair(ReportTables.KeywordList.KeywordId, ReportTables.KeywordReportHour.KeywordId) });
                    // The mapping is positional again. Only the base metrics and the three ratios
                    // reach the plan table; the conversion detail sums are not carried to this
                    // level.
                    count += ReportTables.PlanReportHour.InsertSelect(new SqlColumn[] { ReportTables.PlanReportHour.PlanId, ReportTables.PlanReportHour.Device,
                   ReportTables.PlanReportHour.Year, ReportTables.PlanReportHour.Month, ReportTables.PlanReportHour.Day, ReportTables.PlanReportHour.Week, ReportTables.PlanReportHour.Hour,
                   ReportTables.PlanReportHour.Display, ReportTables.PlanReportHour.Click, ReportTables.PlanReportHour.Cost, ReportTables.PlanReportHour.CPC, ReportTables.PlanReportHour.CTR, ReportTables.PlanReportHour.CPM
                   }, command)
                                      .ExecuteNonQuery(GetDbIndex(auth));
                    //插入账户 account_id
                    //3 账户/积分小时统计实体
                    command = ReportTables.KeywordReportHour.Select(Column.ToValue((int)auth.Plat), Column.ToValue(auth.AccountId), ReportTables.KeywordReportHour.Device, ReportTables.KeywordReportHour.Year, ReportTables.KeywordReportHour.Month, ReportTables.KeywordReportHour.Day, ReportTables.KeywordReportHour.Week, ReportTables.KeywordReportHour.Hour
                                , ReportTables.KeywordReportHour.Display.SUM(), ReportTables.KeywordReportHour.Click.SUM(), ReportTables.KeywordReportHour.Cost.SUM(),
               (ReportTables.KeywordReportHour.Cost.SUM().ToRound() / ReportTables.KeywordReportHour.Click.SUM()).To(),
               (ReportTables.KeywordReportHour.Click.SUM().ToRound() * Column.ToValue(100) / ReportTables.KeywordReportHour.Display.SUM()).To(),
               (ReportTables.KeywordReportHour.Cost.SUM().ToRound() / ReportTables.KeywordReportHour.Display.SUM() * Column.ToValue(1000)).To());
                    // This filter also has no device condition, so device 0 rows are included just
                    // as in the plan step. There is no join here, so rows are not limited to
                    // keywords present in KeywordList.
                    command.WhereBuilder = ReportTables.KeywordReportHour.Day >= startDay & ReportTables.KeywordReportHour.Day <= endDay;
                    // The grouping gives one row per device, day and hour for the whole account.
                    // Platform and account id come from auth as constants, not from the keyword
                    // data.
                    command.Group = new GroupBy(new Column[] { ReportTables.KeywordReportHour.Device, ReportTables.KeywordReportHour.Day, ReportTables.KeywordReportHour.Hour });
                    // PlatId and AccountId receive the two constant select values in order,
                    // followed by device, the date parts and the metrics in the same sequence as
                    // the select.
                    count += ReportTables.AccountReportHour.InsertSelect(new SqlColumn[] { ReportTables.AccountReportHour.PlatId, ReportTables.AccountReportHour.AccountId, ReportTables.AccountReportHour.Device,
                   ReportTables.AccountReportHour.Year, ReportTables.AccountReportHour.Month, ReportTables.AccountReportHour.Day, ReportTables.AccountReportHour.Week, ReportTables.AccountReportHour.Hour,
                   ReportTables.AccountReportHour.Display, ReportTables.AccountReportHour.Click, ReportTables.AccountReportHour.Cost, ReportTables.AccountReportHour.CPC, ReportTables.AccountReportHour.CTR, ReportTables.AccountReportHour.CPM
                   }, command)
                                      .ExecuteNonQuery(GetDbIndex(auth));
                    
                }
                // The result is the sum of one insert result, or three for BAIDU. No per-step
                // breakdown is kept, so callers cannot tell which level produced the rows.
                return count;
            }

        }


    }
}
