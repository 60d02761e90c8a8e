/*
 * Rolls up hourly plan report data for a day range in two INSERT ... SELECT passes on the database
 * picked by GetDbIndex(auth), and returns the total affected-row count. The first pass sums each
 * plan's Device 1 and 2 rows per day and hour into new Device 0 rows of PlanReportHour, adding
 * CPC, CTR, CPM and three per-conversion costs. The second joins PlanReportHour with
 * ConvertReportPlanHour, wraps that as a derived table and inserts counts, per-conversion costs
 * and three ratios into PlanReportConvertHour. Running them in this order lets the second pass see
 * the first pass's rows.
 */
using System;
using System.Collections.Generic;
using QuaveNor;
using Prilarix.Common;
using Prilarix.Data.V3.SEM;

namespace Prilarix.BllSEM
{
    public partial class DataMethods
    {
        #region API - Report
        /// <summary>
        /// 计划 - 分时
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] 
        public int StatisPlanHour(SDK.Auth auth, DateTime startDate, DateTime endDate)
        {
            // Guard on the caller's platform: when ReportManager.IsSearch rejects auth.Plat, the
            // method returns 0 before building any query. Nothing is written to either report
            // table in that case. A caller therefore cannot tell a skipped platform from a run
            // whose date range matched no rows. Both cases give the same result of 0, so any
            // caller that needs to tell them apart must check IsSearch itself.
            if (!ReportManager.IsSearch(auth.Plat)) return 0;

            // Running total of rows affected. It adds the ExecuteNonQuery result of the first
            // insert to that of the second, so the return value covers both target tables together
            // rather than either one alone.
            int count = 0;

            #region 第一步：插入统计表
            // Source SELECT for the first insert. Its columns line up by position with the insert
            // list below, so both lists must change together. Column.ToValue(0) stands in the
            // Device slot, so every row produced is stored with Device 0. CPC is ROUND(SUM(Cost))
            // / SUM(Click), CTR is SUM(Click) * 100 / SUM(Display), and CPM is SUM(Cost) /
            // SUM(Display) * 1000. For example, cost 50, 20 clicks and 1000 displays give CPC 2.5,
            // CTR 2 and CPM 50. The last three columns divide cost by the sums of detail 19, 17
            // and 3.
            var query = Prilarix.Data.V3.ReportTables.PlanReportHour
                       .Select(new Prilarix.Data.V3.SqlColumn[] {
                            Prilarix.Data.V3.Column.ToValue(0),
                            Prilarix.Data.V3.ReportTables.PlanReportHour.PlanId,
                            Prilarix.Data.V3.ReportTables.PlanReportHour.Year,
                            Prilarix.Data.V3.ReportTables.PlanReportHour.Month,
                            Prilarix.Data.V3.ReportTables.PlanReportHour.Day,
                            Prilarix.Data.V3.ReportTables.PlanReportHour.Week,
                            Prilarix.Data.V3.ReportTables.PlanReportHour.Hour,
                            Prilarix.Data.V3.ReportTables.PlanReportHour.Display.SUM(),
                            Prilarix.Data.V3.ReportTables.PlanReportHour.Click.SUM(),
                            Prilarix.Data.V3.ReportTables.PlanReportHour.Cost.SUM(),
                            Prilarix.Data.V3.Column.To(Prilarix.Data.V3.Column.ToRound(Prilarix.Data.V3.ReportTables.PlanReportHour.Cost.SUM()) / Prilarix.Data.V3.ReportTables.PlanReportHour.Click.SUM()),
                            Prilarix.Data.V3.Column.To(Prilarix.Data.V3.Column.ToRound(Prilarix.Data.V3.ReportTables.PlanReportHour.Click.SUM()) * Prilarix.Data.V3.Column.ToValue(100) / Prilarix.Data.V3.ReportTables.PlanReportHour.Display.SUM()),
                            Prilarix.Data.V3.Column.To(Prilarix.Data.V3.Column.ToRound(Prilarix.Data.V3.ReportTables.PlanReportHour.Cost.SUM()) / Prilarix.Data.V3.ReportTables.PlanReportHour.Display.SUM() * Prilarix.Data.V3.Column.ToValue(1000)),

                            Prilarix.Data.V3.ReportTables.PlanReportHour.OcpcConversionsDetail1.SUM(),
                            Prilarix.Data.V3.ReportTables.PlanReportHour.OcpcConversionsDetail19.SUM(),
                            Prilarix.Data.V3.ReportTables.PlanReportHour.OcpcConversionsDetail17.SUM(),
                            Prilarix.Data.V3.ReportTables.PlanReportHour.OcpcConversionsDetail18.SUM(),
                            Prilarix.Data.V3.ReportTables.PlanReportHour.OcpcConversionsDetail43.SUM(),
                            Prilarix.Data.V3.ReportTables.PlanReportHour.OcpcConversionsDetail51.SUM(),
                            Prilarix.Data.V3.ReportTables.PlanReportHour.OcpcConversionsDetail5.SUM(),
                            Prilarix.Data.V3.ReportTables.PlanReportHour.OcpcConversionsDetail16.SUM(),
                            Prilarix.Data.V3.ReportTables.PlanReportHour.OcpcConversionsDetail3.SUM(),
                            Prilarix.Data.V3.ReportTables.PlanReportHour.OcpcConversionsDetail2.SUM(),
                            Prilarix.Data.V3.ReportTables.PlanReportHour.OcpcConversionsDetail30.SUM(),
                            Prilarix.Data.V3.ReportTables.PlanReportHour.OcpcConversionsDetail35.SUM(),
                            Prilarix.Data.V3.ReportTables.PlanReportHour.OcpcConversionsDetail32.SUM(),
                            Prilarix.Data.V3.ReportTables.PlanReportHour.OcpcConversionsDetail7.SUM(),
                            Prilarix.Data.V3.ReportTables.PlanReportHour.OcpcConversionsDetail10.SUM(),
                            Prilarix.Data.V3.ReportTables.PlanReportHour.OcpcConversionsDetail20.SUM(),
                            Prilarix.Data.V3.ReportTables.PlanReportHour.OcpcConversionsDetail6.SUM(),
                            Prilarix.Data.V3.ReportTables.PlanReportHour.OcpcConversionsDetail50.SUM(),
                            Prilarix.Data.V3.ReportTables.PlanReportHour.OcpcConversionsDetail41.SUM(),
                            Prilarix.Data.V3.ReportTables.PlanReportHour.OcpcConversionsDetail42.SUM(),
                            Prilarix.Data.V3.ReportTables.PlanReportHour.OcpcConversionsDetail8.SUM(),
                            Prilarix.Data.V3.ReportTables.PlanReportHour.OcpcConversionsDetail31.SUM(),
                            Prilarix.Data.V3.ReportTables.PlanReportHour.OcpcConversionsDetail33.SUM(),
                            Prilarix.Data.V3.ReportTables.PlanReportHour.OcpcConversionsDetail12.SUM(),
                            Prilarix.Data.V3.ReportTables.PlanReportHour.OcpcConversionsDetail34.SUM(),
                            Prilarix.Data.V3.ReportTables.PlanReportHour.OcpcConversionsDetail36.SUM(),
                            Prilarix.Data.V3.ReportTables.PlanReportHour.OcpcConversionsDetail40.SUM(),
                            Prilarix.Data.V3.ReportTables.PlanReportHour.OcpcConversionsDetail15.SUM(),
                            Prilarix.Data.V3.ReportTables.PlanReportHour.OcpcConversionsDetail9.SUM(),
                            Prilarix.Data.V3.ReportTables.PlanReportHour.OcpcConversionsDetail14.SUM(),
                            Prilarix.Data.V3.ReportTables.PlanReportHour.OcpcConversionsDetail27.SUM(),
                            Prilarix.Data.V3.ReportTables.PlanReportHour.OcpcLandingPageConversionsDetail99.SUM(),
                            Prilarix.Data.V3.ReportTables.PlanReportHour.OcpcConversionsDetail4.SUM(),
                            Prilarix.Data.V3.ReportTables.PlanReportHour.OcpcConversionsDetail25.SUM(),
                            Prilarix.Data.V3.ReportTables.PlanReportHour.OcpcConversionsDetail26.SUM(),
                            Prilarix.Data.V3.ReportTables.PlanReportHour.OcpcConversionsDetail52.SUM(),
                            Prilarix.Data.V3.ReportTables.PlanReportHour.OcpcConversionsDetail28.SUM(),
                            Prilarix.Data.V3.ReportTables.PlanReportHour.OcpcConversionsDetail49.SUM(),
                            Prilarix.Data.V3.ReportTables.PlanReportHour.OcpcAppConversionsDetail99.SUM(),

                            Prilarix.Data.V3.ReportTables.PlanReportHour.BzTelClicks.SUM(),
                            Prilarix.Data.V3.ReportTables.PlanReportHour.BzMsgClicks.SUM(),
                            Prilarix.Data.V3.ReportTables.PlanReportHour.BzFormSubmits.SUM(),
                            Prilarix.Data.V3.ReportTables.PlanReportHour.BzValidConsultNum.SUM(),
                            Prilarix.Data.V3.ReportTables.PlanReportHour.BzHighqualityNum.SUM(),
                            Prilarix.Data.V3.ReportTables.PlanReportHour.ZxServiceOnlineNum.SUM(),
                            Prilarix.Data.V3.ReportTables.PlanReportHour.ZxValidConsultNum.SUM(),
                            Prilarix.Data.V3.ReportTables.PlanReportHour.ZxHighqualityNum.SUM(),
                            Prilarix.Data.V3.ReportTables.PlanReportHour.ZxPhoneNum.SUM(),
                            Prilarix.Data.V3.ReportTables.PlanReportHour.ZxSiteClicks.SUM(),
                            Prilarix.Data.V3.ReportTables.PlanReportHour.ZxArticleClicks.SUM(),

                            Prilarix.Data.V3.Column.To(Prilarix.Data.V3.Column.ToRound(Prilarix.Data.V3.ReportTables.PlanReportHour.Cost.SUM()) / Prilarix.Data.V3.ReportTables.PlanReportHour.OcpcConversionsDetail19.SUM()),
                            Prilarix.Data.V3.Column.To(Prilarix.Data.V3.Column.ToRound(Prilarix.Data.V3.ReportTables.PlanReportHour.Cost.SUM()) / Prilarix.Data.V3.ReportTables.PlanReportHour.OcpcConversionsDetail17.SUM()),
                            Prilarix.Data.V3.Column.To(Prilarix.Data.V3.Column.ToRound(Prilarix.Data.V3.ReportTables.PlanReportHour.Cost.SUM()) / Prilarix.Data.V3.ReportTables.PlanReportHour.OcpcConversionsDetail3.SUM()) });
            // Both day bounds are inclusive and are compared with the GetDay form of the two
            // dates. If GetDay(startDate) is greater than GetDay(endDate), no row can meet both
            // bounds, so the insert adds nothing. The Device filter keeps only devices 1 and 2. As
            // a result, Device 0 rows already in the table, such as those from an earlier run, are
            // not summed again into the new totals.
            query.WhereBuilder =
                               Prilarix.Data.V3.ReportTables.PlanReportHour.Day >= Prilarix.Common.DateTimeHelper.GetDay(startDate) & Prilarix.Data.V3.ReportTables.PlanReportHour.Day <= Prilarix.Common.DateTimeHelper.GetDay(endDate)
                               & Prilarix.Data.V3.ReportTables.PlanReportHour.Device == new Prilarix.Data.V3.Value[] { 1, 2 };
            // One output row is produced per Day, PlanId and Hour. The rows for devices 1 and 2 of
            // the same plan-hour therefore fold into a single total. For example, 30 clicks on
            // device 1 and 10 on device 2 become one Device 0 row with 40 clicks. Year, Month and
            // Week are selected but are not part of this grouping.
            query.Group = new Prilarix.Data.V3.GroupBy(new Prilarix.Data.V3.Column[] { Prilarix.Data.V3.ReportTables.PlanReportHour.Day, Prilarix.Data.V3.ReportTables.PlanReportHour.PlanId, Prilarix.Data.V3.ReportTables.PlanReportHour.Hour });

            // Writes the grouped totals back into PlanReportHour, the same table the SELECT reads
            // from. Each of the 72 target columns takes the source column at the same position.
            // Device takes the constant 0, and CPC, CTR and CPM take the three derived ratios. The
            // final three Cost columns take the per-conversion cost ratios. Inserting a column, or
            // swapping two columns, in only one of the lists would shift every later value into
            // the wrong column.
            count += Prilarix.Data.V3.ReportTables.PlanReportHour
                       .InsertSelect(new Prilarix.Data.V3.SqlColumn[] {
                          Prilarix.Data.V3.ReportTables.PlanReportHour.Device,
                          Prilarix.Data.V3.ReportTables.PlanReportHour.PlanId,
                          Prilarix.Data.V3.ReportTables.PlanReportHour.Year,
                          Prilarix.Data.V3.ReportTables.PlanReportHour.Month,
                          Prilarix.Data.V3.ReportTables.PlanReportHour.Day,
                          Prilarix.Data.V3.ReportTables.PlanReportHour.Week,
                          Prilarix.Data.V3.ReportTables.PlanReportHour.Hour,
                          Prilarix.Data.V3.ReportTables.PlanReportHour.Display,
                          Prilarix.Data.V3.ReportTables.PlanReportHour.Click,
                          Prilarix.Data.V3.ReportTables.PlanReportHour.Cost,
                          Prilarix.Data.V3.ReportTables.PlanReportHour.CPC,
                          Prilarix.Data.V3.ReportTables.PlanReportHour.CTR,
                          Prilarix.Data.V3.ReportTables.PlanReportHour.CPM,

                          Prilarix.Data.V3.ReportTables.PlanReportHour.OcpcConversionsDetail1,
                          Prilarix.Data.V3.ReportTables.PlanReportHour.OcpcConversionsDetail19,
                          Prilarix.Data.V3.ReportTables.PlanReportHour.OcpcConversionsDetail17,
                          Prilarix.Data.V3.ReportTables.PlanReportHour.OcpcConversionsDetail18,
                          Prilarix.Data.V3.ReportTables.PlanReportHour.OcpcConversionsDetail43,
                          Prilarix.Data.V3.ReportTables.PlanReportHour.OcpcConversionsDetail51,
                          Prilarix.Data.V3.ReportTables.PlanReportHour.OcpcConversionsDetail5,
                          Prilarix.Data.V3.ReportTables.PlanReportHour.OcpcConversionsDetail16,
                          Prilarix.Data.V3.ReportTables.PlanReportHour.OcpcConversionsDetail3,
                          Prilarix.Data.V3.ReportTables.PlanReportHour.OcpcConversionsDetail2,
                          Prilarix.Data.V3.ReportTables.PlanReportHour.OcpcConversionsDetail30,
                          Prilarix.Data.V3.ReportTables.PlanReportHour.OcpcConversionsDetail35,
                          Prilarix.Data.V3.ReportTables.PlanReportHour.OcpcConversionsDetail32,
                          Prilarix.Data.V3.ReportTables.PlanReportHour.OcpcConversionsDetail7,
                          Prilarix.Data.V3.ReportTables.PlanReportHour.OcpcConversionsDetail10,
                          Prilarix.Data.V3.ReportTables.PlanReportHour.OcpcConversionsDetail20,
                          Prilarix.Data.V3.ReportTables.PlanReportHour.OcpcConversionsDetail6,
                          Prilarix.Data.V3.ReportTables.PlanReportHour.OcpcConversionsDetail50,
                          Prilarix.Data.V3.ReportTables.PlanReportHour.OcpcConversionsDetail41,
                          Prilarix.Data.V3.ReportTables.PlanReportHour.OcpcConversionsDetail42,
                          Prilarix.Data.V3.ReportTables.PlanReportHour.OcpcConversionsDetail8,
                          Prilarix.Data.V3.ReportTables.PlanReportHour.OcpcConversionsDetail31,
                          Prilarix.Data.V3.ReportTables.PlanReportHour.OcpcConversionsDetail33,
                          Prilarix.Data.V3.ReportTables.PlanReportHour.OcpcConversionsDetail12,
                          Prilarix.Data.V3.ReportTables.PlanReportHour.OcpcConversionsDetail34,
                          Prilarix.Data.V3.ReportTables.PlanReportHour.OcpcConversionsDetail36,
                          Prilarix.Data.V3.ReportTables.PlanReportHour.OcpcConversionsDetail40,
                          Prilarix.Data.V3.ReportTables.PlanReportHour.OcpcConversionsDetail15,
                          Prilarix.Data.V3.ReportTables.PlanReportHour.OcpcConversionsDetail9,
                          Prilarix.Data.V3.ReportTables.PlanReportHour.OcpcConversionsDetail14,
                          Prilarix.Data.V3.ReportTables.PlanReportHour.OcpcConversionsDetail27,
                          Prilarix.Data.V3.ReportTables.PlanReportHour.OcpcLandingPageConversionsDetail99,
                          Prilarix.Data.V3.ReportTables.PlanReportHour.OcpcConversionsDetail4,
                          Prilarix.Data.V3.ReportTables.PlanReportHour.OcpcConversionsDetail25,
                          Prilarix.Data.V3.ReportTables.PlanReportHour.OcpcConversionsDetail26,
                          Prilarix.Data.V3.ReportTables.PlanReportHour.OcpcConversionsDetail52,
                          Prilarix.Data.V3.ReportTables.PlanReportHour.OcpcConversionsDetail28,
                          Prilarix.Data.V3.ReportTables.PlanReportHour.OcpcConversionsDetail49,
                          Prilarix.Data.V3.ReportTables.PlanReportHour.OcpcAppConversionsDetail99,

                          Prilarix.Data.V3.ReportTables.PlanReportHour.BzTelClicks,
                          Prilarix.Data.V3.ReportTables.PlanReportHour.BzMsgClicks,
                          Prilarix.Data.V3.ReportTables.PlanReportHour.BzFormSubmits,
                          Prilarix.Data.V3.ReportTables.PlanReportHour.BzValidConsultNum,
                          Prilarix.Data.V3.ReportTables.PlanReportHour.BzHighqualityNum,
                          Prilarix.Data.V3.ReportTables.PlanReportHour.ZxServiceOnlineNum,
                          Prilarix.Data.V3.ReportTables.PlanReportHour.ZxValidConsultNum,
                          Prilarix.Data.V3.ReportTables.PlanReportHour.ZxHighqualityNum,
                          Prilarix.Data.V3.ReportTables.PlanReportHour.ZxPhoneNum,
                          Prilarix.Data.V3.ReportTables.PlanReportHour.ZxSiteClicks,
                          Prilarix.Data.V3.ReportTables.PlanReportHour.ZxArticleClicks,

                          Prilarix.Data.V3.ReportTables.PlanReportHour.OcpcConversionsDetail19Cost,
                          Prilarix.Data.V3.ReportTables.PlanReportHour.OcpcConversionsDetail17Cost,
                          Prilarix.Data.V3.ReportTables.PlanReportHour.OcpcConversionsDetail3Cost }, query)
                       .ExecuteNonQuery(GetDbIndex(auth));
            #endregion

            #region 第二步：统计转化
            // Inner SELECT for the conversion step. Each column gets an explicit alias because the
            // derived table built from this query is later addressed only by those alias strings.
            // Renaming an alias here without updating every convTable[...] lookup and costOf call
            // below would break the outer query. The conversion measures are summed from
            // ConvertReportPlanHour. Cost and Click are read from PlanReportHour without SUM.
            // Summing them would count a plan row's cost once for each conversion row it matched
            // in the join.
            var queryConv = Prilarix.Data.V3.ReportTables.PlanReportHour
                      .Select(new Prilarix.Data.V3.SqlColumn[] {
                            Prilarix.Data.V3.ReportTables.PlanReportHour.Device.As("Device"),
                            Prilarix.Data.V3.ReportTables.PlanReportHour.PlanId.As("PlanId"),
                            Prilarix.Data.V3.ReportTables.PlanReportHour.Year.As("Year"),
                            Prilarix.Data.V3.ReportTables.PlanReportHour.Month.As("Month"),
                            Prilarix.Data.V3.ReportTables.PlanReportHour.Day.As("Day"),
                            Prilarix.Data.V3.ReportTables.PlanReportHour.Week.As("Week"),
                            Prilarix.Data.V3.ReportTables.PlanReportHour.Hour.As("Hour"),
                            Prilarix.Data.V3.ReportTables.ConvertReportPlanHour.Conv.SUM().As("Conv"),
                            Prilarix.Data.V3.ReportTables.ConvertReportPlanHour.Dialogue.SUM().As("Dialogue"),
                            Prilarix.Data.V3.ReportTables.ConvertReportPlanHour.Guest.SUM().As("Guest"),
                            Prilarix.Data.V3.ReportTables.ConvertReportPlanHour.Fleave.SUM().As("Fleave"),
                            Prilarix.Data.V3.ReportTables.ConvertReportPlanHour.DeepConv.SUM().As("DeepConv"),
                            Prilarix.Data.V3.ReportTables.ConvertReportPlanHour.InvalidConv.SUM().As("InvalidConv"),
                            Prilarix.Data.V3.ReportTables.ConvertReportPlanHour.KfConv1.SUM().As("KfConv1"),
                            Prilarix.Data.V3.ReportTables.ConvertReportPlanHour.KfConv2.SUM().As("KfConv2"),
                            Prilarix.Data.V3.ReportTables.ConvertReportPlanHour.KfConv3.SUM().As("KfConv3"),
                            Prilarix.Data.V3.ReportTables.ConvertReportPlanHour.KfConv4.SUM().As("KfConv4"),
                            Prilarix.Data.V3.ReportTables.ConvertReportPlanHour.KfConv5.SUM().As("KfConv5"),
                            Prilarix.Data.V3.ReportTables.ConvertReportPlanHour.KfConv6.SUM().As("KfConv6"),
                            Prilarix.Data.V3.ReportTables.ConvertReportPlanHour.ClickWx.SUM().As("ClickWx"),
                            Prilarix.Data.V3.ReportTables.ConvertReportPlanHour.ClickBtnWx.SUM().As("ClickBtnWx"),
                            Prilarix.Data.V3.ReportTables.ConvertReportPlanHour.CopyWx.SUM().As("CopyWx"),
                            Prilarix.Data.V3.ReportTables.ConvertReportPlanHour.OpenWx.SUM().As("OpenWx"),
                            Prilarix.Data.V3.ReportTables.ConvertReportPlanHour.ScanWx.SUM().As("ScanWx"),
                            Prilarix.Data.V3.ReportTables.ConvertReportPlanHour.Submit.SUM().As("Submit"),
                            Prilarix.Data.V3.ReportTables.ConvertReportPlanHour.Phone.SUM().As("Phone"),
                            Prilarix.Data.V3.ReportTables.ConvertReportPlanHour.Download.SUM().As("Download"),
                            Prilarix.Data.V3.ReportTables.ConvertReportPlanHour.Register.SUM().As("Register"),
                            Prilarix.Data.V3.ReportTables.ConvertReportPlanHour.Login.SUM().As("Login"),
                            Prilarix.Data.V3.ReportTables.ConvertReportPlanHour.DialogueZx.SUM().As("DialogueZx"),
                            Prilarix.Data.V3.ReportTables.ConvertReportPlanHour.Cart.SUM().As("Cart"),
                            Prilarix.Data.V3.ReportTables.ConvertReportPlanHour.Order.SUM().As("Order"),
                            Prilarix.Data.V3.ReportTables.ConvertReportPlanHour.Payment.SUM().As("Payment"),
                            Prilarix.Data.V3.ReportTables.ConvertReportPlanHour.Signup.SUM().As("Signup"),
                            Prilarix.Data.V3.ReportTables.ConvertReportPlanHour.Activity.SUM().As("Activity"),
                            Prilarix.Data.V3.ReportTables.ConvertReportPlanHour.TConv1.SUM().As("TConv1"),
                            Prilarix.Data.V3.ReportTables.ConvertReportPlanHour.TConv2.SUM().As("TConv2"),
                            Prilarix.Data.V3.ReportTables.ConvertReportPlanHour.TConv3.SUM().As("TConv3"),

                            Prilarix.Data.V3.ReportTables.PlanReportHour.Cost.As("Cost"),
                            Prilarix.Data.V3.ReportTables.PlanReportHour.Click.As("Click") });
            // This filter has the same inclusive day range as the first step but no Device
            // condition. The Device 0 rows just written by the first insert therefore take part
            // here as well. They reach the output only if ConvertReportPlanHour has rows with a
            // matching Device value. If the two steps were run in the opposite order, those Device
            // 0 rows would not yet exist and could not be joined.
            queryConv.WhereBuilder =
                               Prilarix.Data.V3.ReportTables.PlanReportHour.Day >= Prilarix.Common.DateTimeHelper.GetDay(startDate) & Prilarix.Data.V3.ReportTables.PlanReportHour.Day <= Prilarix.Common.DateTimeHelper.GetDay(endDate);
            // One output row is produced per Device, Hour, Day, Year, Month, Week and PlanId.
            // Unlike the first step, Device is a grouping column here. Each device, including 0,
            // therefore keeps its own conversion row rather than being merged with the others.
            queryConv.Group = new Prilarix.Data.V3.GroupBy(new Prilarix.Data.V3.Column[] {
                               Prilarix.Data.V3.ReportTables.PlanReportHour.Device,
                               Prilarix.Data.V3.ReportTables.PlanReportHour.Hour,
                               Prilarix.Data.V3.ReportTables.PlanReportHour.Day,
                               Prilarix.Data.V3.ReportTables.PlanReportHour.Year,
                               Prilarix.Data.V3.ReportTables.PlanReportHour.Month,
                               Prilarix.Data.V3.ReportTables.PlanReportHour.Week,
                               Prilarix.Data.V3.ReportTables.PlanReportHour.PlanId });
            // Inner join on Device, Day, Hour and PlanId. A plan-hour with no matching conversion
            // row is dropped, so it produces no PlanReportConvertHour row. A conversion row with
            // no matching plan row is dropped as well.
            queryConv.InnerJoin(Prilarix.Data.V3.ReportTables.PlanReportHour, Prilarix.Data.V3.ReportTables.ConvertReportPlanHour,
                                  new Prilarix.Data.V3.ColumnPair[] {
                                   new Prilarix.Data.V3.ColumnPair(Prilarix.Data.V3.ReportTables.PlanReportHour.Device, Prilarix.Data.V3.ReportTables.ConvertReportPlanHour.Device),
                                   new Prilarix.Data.V3.ColumnPair(Prilarix.Data.V3.ReportTables.PlanReportHour.Day, Prilarix.Data.V3.ReportTables.ConvertReportPlanHour.Day),
                                   new Prilarix.Data.V3.ColumnPair(Prilarix.Data.V3.ReportTables.PlanReportHour.Hour, Prilarix.Data.V3.ReportTables.ConvertReportPlanHour.Hour),
                                   new Prilarix.Data.V3.ColumnPair(Prilarix.Data.V3.ReportTables.PlanReportHour.PlanId, Prilarix.Data.V3.ReportTables.ConvertReportPlanHour.PlanId) });

            // Wraps the grouped join as a derived table aliased "tb". The outer query can then
            // compute costs and ratios from the already summed values by column name.
            Prilarix.Data.V3.Table convTable = queryConv.AsTable("tb");

            // 成本 / 转化数（转化数为 0 时取成本）
            Func<string, Prilarix.Data.V3.SqlColumn> costOf = name => convTable["Cost"]
                .CaseWhen(convTable["Cost"], new KeyValuePair<Prilarix.Data.V3.Parameter, Prilarix.Data.V3.SqlColumn>[] {
                    convTable[name] > 0 & Prilarix.Data.V3.Column.To(Prilarix.Data.V3.Column.ToRound(convTable["Cost"]) / convTable[name]) })
                .As(name + "Cost");

            // Outer SELECT over the derived table. Its columns feed PlanReportConvertHour by
            // position, so its order must match the insert list below. All six KfConv counts come
            // first, followed by their six costs, and both lists keep that grouping. ITR is
            // Dialogue * 100 / Click, CAR is Guest * 100 / Dialogue, and WSR is Guest * 100 /
            // Click. For example, 50 clicks, 5 dialogues and 2 guests give 10, 40 and 4. Unlike
            // costOf, these three divisions have no CASE guard around their divisors.
            var queryCost = convTable.Select(new Prilarix.Data.V3.SqlColumn[] {
                            convTable["Device"],
                            convTable["PlanId"],
                            convTable["Year"],
                            convTable["Month"],
                            convTable["Day"],
                            convTable["Week"],
                            convTable["Hour"],
                            convTable["Conv"], costOf("Conv"),
                            convTable["Dialogue"], costOf("Dialogue"),
                            convTable["Guest"], costOf("Guest"),
                            convTable["Fleave"], costOf("Fleave"),
                            convTable["Dialogue"] * Prilarix.Data.V3.Column.ToValue(100) / convTable["Click"],
                            convTable["Guest"] * Prilarix.Data.V3.Column.ToValue(100) / convTable["Dialogue"],
                            convTable["Guest"] * Prilarix.Data.V3.Column.ToValue(100) / convTable["Click"],
                            convTable["DeepConv"], costOf("DeepConv"),
                            convTable["InvalidConv"],
                            convTable["KfConv1"],
                            convTable["KfConv2"],
                            convTable["KfConv3"],
                            convTable["KfConv4"],
                            convTable["KfConv5"],
                            convTable["KfConv6"],
                            costOf("KfConv1"),
                            costOf("KfConv2"),
                            costOf("KfConv3"),
                            costOf("KfConv4"),
                            costOf("KfConv5"),
                            costOf("KfConv6"),
                            convTable["ClickWx"], costOf("ClickWx"),
                            convTable["ClickBtnWx"], costOf("ClickBtnWx"),
                            convTable["CopyWx"], costOf("CopyWx"),
                            convTable["OpenWx"], costOf("OpenWx"),
                            convTable["ScanWx"], costOf("ScanWx"),
                            convTable["Submit"], costOf("Submit"),
                            convTable["Phone"], costOf("Phone"),
                            convTable["Download"], costOf("Download"),
                            convTable["Register"], costOf("Register"),
                            convTable["Login"], costOf("Login"),
                            convTable["DialogueZx"], costOf("DialogueZx"),
                            convTable["Cart"], costOf("Cart"),
                            convTable["Order"], costOf("Order"),
                            convTable["Payment"], costOf("Payment"),
                            convTable["Signup"], costOf("Signup"),
                            convTable["Activity"], costOf("Activity"),
                            convTable["TConv1"], costOf("TConv1"),
                            convTable["TConv2"], costOf("TConv2"),
                            convTable["TConv3"], costOf("TConv3") });

            // Inserts one PlanReportConvertHour row for each row of queryCost. It runs on the same
            // database index as the first insert, and its affected-row count is added to count.
            // The target columns take the outer SELECT's values by position. Each name + "Cost"
            // column receives the matching costOf result, and ITR, CAR and WSR receive the three
            // ratios. A measure added to the conversion table needs changes in four places: the
            // inner SELECT alias, the outer SELECT, this insert list, and a costOf call if it has
            // a cost.
            count += Prilarix.Data.V3.ReportTables.PlanReportConvertHour
                     .InsertSelect(new Prilarix.Data.V3.SqlColumn[] {
                            Prilarix.Data.V3.ReportTables.PlanReportConvertHour.Device,
                            Prilarix.Data.V3.ReportTables.PlanReportConvertHour.PlanId,
                            Prilarix.Data.V3.ReportTables.PlanReportConvertHour.Year,
                            Prilarix.Data.V3.ReportTables.PlanReportConvertHour.Month,
                            Prilarix.Data.V3.ReportTables.PlanReportConvertHour.Day,
                            Prilarix.Data.V3.ReportTables.PlanReportConvertHour.Week,
                            Prilarix.Data.V3.ReportTables.PlanReportConvertHour.Hour,
                            Prilarix.Data.V3.ReportTables.PlanReportConvertHour.Conv,
                            Prilarix.Data.V3.ReportTables.PlanReportConvertHour.ConvCost,
                            Prilarix.Data.V3.ReportTables.PlanReportConvertHour.Dialogue,
                            Prilarix.Data.V3.ReportTables.PlanReportConvertHour.DialogueCost,
                            Prilarix.Data.V3.ReportTables.PlanReportConvertHour.Guest,
                            Prilarix.Data.V3.ReportTables.PlanReportConvertHour.GuestCost,
                            Prilarix.Data.V3.ReportTables.PlanReportConvertHour.Fleave,
                            Prilarix.Data.V3.ReportTables.PlanReportConvertHour.FleaveCost,
                            Prilarix.Data.V3.ReportTables.PlanReportConvertHour.ITR,
                            Prilarix.Data.V3.ReportTables.PlanReportConvertHour.CAR,
                            Prilarix.Data.V3.ReportTables.PlanReportConvertHour.WSR,
                            Prilarix.Data.V3.ReportTables.PlanReportConvertHour.DeepConv,
                            Prilarix.Data.V3.ReportTables.PlanReportConvertHour.DeepConvCost,
                            Prilarix.Data.V3.ReportTables.PlanReportConvertHour.InvalidConv,
                            Prilarix.Data.V3.ReportTables.PlanReportConvertHour.KfConv1,
                            Prilarix.Data.V3.ReportTables.PlanReportConvertHour.KfConv2,
                            Prilarix.Data.V3.ReportTables.PlanReportConvertHour.KfConv3,
                            Prilarix.Data.V3.ReportTables.PlanReportConvertHour.KfConv4,
                            Prilarix.Data.V3.ReportTables.PlanReportConvertHour.KfConv5,
                            Prilarix.Data.V3.ReportTables.PlanReportConvertHour.KfConv6,
                            Prilarix.Data.V3.ReportTables.PlanReportConvertHour.KfConv1Cost,
                            Prilarix.Data.V3.ReportTables.PlanReportConvertHour.KfConv2Cost,
                            Prilarix.Data.V3.ReportTables.PlanReportConvertHour.KfConv3Cost,
                            Prilarix.Data.V3.ReportTables.PlanReportConvertHour.KfConv4Cost,
                            Prilarix.Data.V3.ReportTables.PlanReportConvertHour.KfConv5Cost,
                            Prilarix.Data.V3.ReportTables.PlanReportConvertHour.KfConv6Cost,
                            Prilarix.Data.V3.ReportTables.PlanReportConvertHour.ClickWx,
                            Prilarix.Data.V3.ReportTables.PlanReportConvertHour.ClickWxCost,
                            Prilarix.Data.V3.ReportTables.PlanReportConvertHour.ClickBtnWx,
                            Prilarix.Data.V3.ReportTables.PlanReportConvertHour.ClickBtnWxCost,
                            Prilarix.Data.V3.ReportTables.PlanReportConvertHour.CopyWx,
                            Prilarix.Data.V3.ReportTables.PlanReportConvertHour.CopyWxCost,
                            Prilarix.Data.V3.ReportTables.PlanReportConvertHour.OpenWx,
                            Prilarix.Data.V3.ReportTables.PlanReportConvertHour.OpenWxCost,
                            Prilarix.Data.V3.ReportTables.PlanReportConvertHour.ScanWx,
                            Prilarix.Data.V3.ReportTables.PlanReportConvertHour.ScanWxCost,
                            Prilarix.Data.V3.ReportTables.PlanReportConvertHour.Submit,
                            Prilarix.Data.V3.ReportTables.PlanReportConvertHour.SubmitCost,
                            Prilarix.Data.V3.ReportTables.PlanReportConvertHour.Phone,
                            Prilarix.Data.V3.ReportTables.PlanReportConvertHour.PhoneCost,
                            Prilarix.Data.V3.ReportTables.PlanReportConvertHour.Download,
                            Prilarix.Data.V3.ReportTables.PlanReportConvertHour.DownloadCost,
                            Prilarix.Data.V3.ReportTables.PlanReportConvertHour.Register,
                            Prilarix.Data.V3.ReportTables.PlanReportConvertHour.RegisterCost,
                            Prilarix.Data.V3.ReportTables.PlanReportConvertHour.Login,
                            Prilarix.Data.V3.ReportTables.PlanReportConvertHour.LoginCost,
                            Prilarix.Data.V3.ReportTables.PlanReportConvertHour.DialogueZx,
                            Prilarix.Data.V3.ReportTables.PlanReportConvertHour.DialogueZxCost,
                            Prilarix.Data.V3.ReportTables.PlanReportConvertHour.Cart,
                            Prilarix.Data.V3.ReportTables.PlanReportConvertHour.CartCost,
                            Prilarix.Data.V3.ReportTables.PlanReportConvertHour.Order,
                            Prilarix.Data.V3.ReportTables.PlanReportConvertHour.OrderCost,
                            Prilarix.Data.V3.ReportTables.PlanReportConvertHour.Payment,
                            Prilarix.Data.V3.ReportTables.PlanReportConvertHour.PaymentCost,
                            Prilarix.Data.V3.ReportTables.PlanReportConvertHour.Signup,
                            Prilarix.Data.V3.ReportTables.PlanReportConvertHour.SignupCost,
                            Prilarix.Data.V3.ReportTables.PlanReportConvertHour.Activity,
                            Prilarix.Data.V3.ReportTables.PlanReportConvertHour.ActivityCost,
                            Prilarix.Data.V3.ReportTables.PlanReportConvertHour.TConv1,
                            Prilarix.Data.V3.ReportTables.PlanReportConvertHour.TConv1Cost,
                            Prilarix.Data.V3.ReportTables.PlanReportConvertHour.TConv2,
                            Prilarix.Data.V3.ReportTables.PlanReportConvertHour.TConv2Cost,
                            Prilarix.Data.V3.ReportTables.PlanReportConvertHour.TConv3,
                            Prilarix.Data.V3.ReportTables.PlanReportConvertHour.TConv3Cost
                            }, queryCost)
                            .ExecuteNonQuery(GetDbIndex(auth));
            #endregion

            // Returns the sum of the two inserts' affected-row counts. It is 0 when IsSearch
            // rejected the platform or when neither insert matched any rows.
            return count;
        }
        #endregion
    }
}
