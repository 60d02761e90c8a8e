/*
 * Builds regional plan report rows for a date range through a chain of INSERT … SELECT statements,
 * all sent to the database chosen by GetDbIndex(auth). On platforms other than SearchEbusiness it
 * first writes device-0 city rows summed over devices 1 and 2 back into PlanReportCityRegion, then
 * rolls all city rows up by province into PlanReportProvRegion. It then joins the city rows and
 * the province rows with the city-level table ConvertReportPlanCityRegion, derives per-count costs
 * and three rates in an outer select, and inserts the results into PlanReportConvertCityRegion and
 * PlanReportConvertProvRegion. Later steps read rows written by earlier ones, so the order
 * matters.
 */
using System.Linq;
using System.Runtime.CompilerServices;
using System;
using System.CodeDom.Compiler;
using System.Data;
using System.Web;
using Prilarix.Common;
using QuaveNor;
using Prilarix.Data.V3;
using Prilarix.Data;
using QuaveNor.Model;
using System.Diagnostics;
using Prilarix.Data.V3.SEM;
using System.Collections.Concurrent;
namespace Prilarix.BllSEM
{
    partial class DataMethods
    {
        /// <summary>
        /// 统计计划区域报表数据
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int StatisPlanRegion(QuaveNor.Auth auth, System.DateTime startDate, System.DateTime endDate)
        {
            // Platforms for which ReportManager.IsSearch returns false get no regional statistics
            // at all. The method leaves before any day key is computed or any query is built, so
            // no database call is made for them, and none of the report tables below is touched.
            if (!ReportManager.IsSearch(auth.Plat))
            {
                // A caller cannot tell this zero apart from a run where every statement ran but
                // found no rows in the day range, because w also stays 0 in that case.
                return 0;
            }
            // Running total of the values returned by each ExecuteNonQuery call below. Up to four
            // statements add to it; on the SearchEbusiness platform only the two conversion
            // statements run, so only they add to it.
            var w = 0;
            // Both dates are reduced to the key stored in the Day columns. The filters compare Day
            // with >= and <=, so the range includes both ends; with the same start and end date
            // exactly one day is processed. A start after the end matches no rows, so every insert
            // copies nothing.
            var startDay = Prilarix.Common.DateTimeHelper.GetDay(startDate);
            // Only the first two statements use startDay and endDay. The conversion queries
            // further down call GetDay again on the same dates instead of reusing these variables,
            // so a change to how the range is computed has to be made in every one of those
            // places.
            var endDay = Prilarix.Common.DateTimeHelper.GetDay(endDate);
            // One Command variable is reassigned for each stage. Each time, WhereBuilder and Group
            // are set after Select and before the command is passed to InsertSelect or AsTable, so
            // those property writes must stay between the Select call and that hand-off or the
            // statement runs unfiltered and ungrouped.
            Command _SQL;
            // Auth.Plat is cast to EPlatform. Only the SearchEbusiness value skips this block,
            // that is, both the device-0 city rows and the province roll-up. The two conversion
            // stages after the block run on every platform that passed IsSearch, so on
            // SearchEbusiness the province conversion stage reads whatever PlanReportProvRegion
            // already holds for the range.
            if ((Prilarix.Common.EPlatform)auth.Plat != Prilarix.Common.EPlatform.SearchEbusiness)
            {
                // The select list is matched to the InsertSelect column list by position, not by
                // name. The constant 0 therefore lands in Device and each sum lands in the column
                // at the same place. CPC, CTR and CPM are computed again from the sums, not
                // summed: 1000 displays, 25 clicks and a cost of 50 give CPC 50/25 = 2, CTR
                // 25*100/1000 = 2.5 and CPM 50/1000*1000 = 50. The last three expressions divide
                // the summed cost by the summed conversion details 19, 17 and 3.
                _SQL = ReportTables.PlanReportCityRegion.Select(0.ToValue(), ReportTables.PlanReportCityRegion.PlanId, ReportTables.PlanReportCityRegion.Year, ReportTables.PlanReportCityRegion.Month, ReportTables.PlanReportCityRegion.Day, ReportTables.PlanReportCityRegion.Week, ReportTables.PlanReportCityRegion.Prov,
                  ReportTables.PlanReportCityRegion.City, ReportTables.PlanReportCityRegion.Display.SUM(), ReportTables.PlanReportCityRegion.Click.SUM(), ReportTables.PlanReportCityRegion.Cost.SUM(), (ReportTables.PlanReportCityRegion.Cost.SUM().ToRound() / ReportTables.PlanReportCityRegion.Click.SUM()).To(),
               (ReportTables.PlanReportCityRegion.Click.SUM().ToRound() * 100.ToValue() / ReportTables.PlanReportCityRegion.Display.SUM()).To(), (ReportTables.PlanReportCityRegion.Cost.SUM().ToRound() / ReportTables.PlanReportCityRegion.Display.SUM() * 1000.ToValue()).To(),
               ReportTables.PlanReportCityRegion.OcpcConversionsDetail1.SUM(), ReportTables.PlanReportCityRegion.OcpcConversionsDetail19.SUM(), ReportTables.PlanReportCityRegion.OcpcConversionsDetail17.SUM(), ReportTables.PlanReportCityRegion.OcpcConversionsDetail18.SUM(), ReportTables.PlanReportCityRegion.OcpcConversionsDetail43.SUM(),
               ReportTables.PlanReportCityRegion.OcpcConversionsDetail51.SUM(), ReportTables.PlanReportCityRegion.OcpcConversionsDetail5.SUM(), ReportTables.PlanReportCityRegion.OcpcConversionsDetail16.SUM(), ReportTables.PlanReportCityRegion.OcpcConversionsDetail3.SUM(), ReportTables.PlanReportCityRegion.OcpcConversionsDetail2.SUM(),
               ReportTables.PlanReportCityRegion.OcpcConversionsDetail30.SUM(), ReportTables.PlanReportCityRegion.OcpcConversionsDetail35.SUM(), ReportTables.PlanReportCityRegion.OcpcConversionsDetail32.SUM(), ReportTables.PlanReportCityRegion.OcpcConversionsDetail7.SUM(), ReportTables.PlanReportCityRegion.OcpcConversionsDetail10.SUM(),
               ReportTables.PlanReportCityRegion.OcpcConversionsDetail20.SUM(), ReportTables.PlanReportCityRegion.OcpcConversionsDetail6.SUM(), ReportTables.PlanReportCityRegion.OcpcConversionsDetail50.SUM(), ReportTables.PlanReportCityRegion.OcpcConversionsDetail41.SUM(), ReportTables.PlanReportCityRegion.OcpcConversionsDetail42.SUM(),
               ReportTables.PlanReportCityRegion.OcpcConversionsDetail8.SUM(), ReportTables.PlanReportCityRegion.OcpcConversionsDetail31.SUM(), ReportTables.PlanReportCityRegion.OcpcConversionsDetail33.SUM(), ReportTables.PlanReportCityRegion.OcpcConversionsDetail12.SUM(), ReportTables.PlanReportCityRegion.OcpcConversionsDetail34.SUM(),
               ReportTables.PlanReportCityRegion.OcpcConversionsDetail36.SUM(), ReportTables.PlanReportCityRegion.OcpcConversionsDetail40.SUM(), ReportTables.PlanReportCityRegion.OcpcConversionsDetail15.SUM(), ReportTables.PlanReportCityRegion.OcpcConversionsDetail9.SUM(), ReportTables.PlanReportCityRegion.OcpcConversionsDetail14.SUM(),
               ReportTables.PlanReportCityRegion.OcpcConversionsDetail27.SUM(), ReportTables.PlanReportCityRegion.OcpcLandingPageConversionsDetail99.SUM(), ReportTables.PlanReportCityRegion.OcpcConversionsDetail4.SUM(), ReportTables.PlanReportCityRegion.OcpcConversionsDetail25.SUM(), ReportTables.PlanReportCityRegion.OcpcConversionsDetail26.SUM(),
               ReportTables.PlanReportCityRegion.OcpcConversionsDetail52.SUM(), ReportTables.PlanReportCityRegion.OcpcConversionsDetail28.SUM(), ReportTables.PlanReportCityRegion.OcpcConversionsDetail49.SUM(), ReportTables.PlanReportCityRegion.OcpcAppConversionsDetail99.SUM(), ReportTables.PlanReportCityRegion.BzTelClicks.SUM(),
               ReportTables.PlanReportCityRegion.BzMsgClicks.SUM(), ReportTables.PlanReportCityRegion.BzFormSubmits.SUM(), ReportTables.PlanReportCityRegion.BzValidConsultNum.SUM(), ReportTables.PlanReportCityRegion.BzHighqualityNum.SUM(), ReportTables.PlanReportCityRegion.ZxServiceOnlineNum.SUM(),
               ReportTables.PlanReportCityRegion.ZxValidConsultNum.SUM(), ReportTables.PlanReportCityRegion.ZxHighqualityNum.SUM(), ReportTables.PlanReportCityRegion.ZxPhoneNum.SUM(), ReportTables.PlanReportCityRegion.ZxSiteClicks.SUM(), ReportTables.PlanReportCityRegion.ZxArticleClicks.SUM(),
               (ReportTables.PlanReportCityRegion.Cost.SUM().ToRound() / ReportTables.PlanReportCityRegion.OcpcConversionsDetail19.SUM()).To(),
               (ReportTables.PlanReportCityRegion.Cost.SUM().ToRound() / ReportTables.PlanReportCityRegion.OcpcConversionsDetail17.SUM()).To(),
               (ReportTables.PlanReportCityRegion.Cost.SUM().ToRound() / ReportTables.PlanReportCityRegion.OcpcConversionsDetail3.SUM()).To()
                );

                // Comparing Device with a Value array limits the source to devices 1 and 2.
                // Together with the constant 0 in the select, this writes combined rows back into
                // the same table it reads from. Because this filter leaves out device-0 rows,
                // device-0 rows already in the table are not added into the new totals.
                _SQL.WhereBuilder = ReportTables.PlanReportCityRegion.Day >= startDay & ReportTables.PlanReportCityRegion.Day <= endDay & ReportTables.PlanReportCityRegion.Device == new Value[] { 1, 2 };
                // Rows are grouped by Day, PlanId and City only, so every device-1 and device-2
                // row for one plan, city and day folds into a single device-0 row. For example,
                // 300 displays on device 1 and 700 on device 2 become one row with 1000 displays,
                // and its CTR and CPM are computed from that 1000.
                _SQL.Group = new GroupBy(ReportTables.PlanReportCityRegion.Day, ReportTables.PlanReportCityRegion.PlanId, ReportTables.PlanReportCityRegion.City);
                // The target list must keep the same order and length as the select above,
                // including the three trailing Cost columns for conversion details 19, 17 and 3.
                // Adding or removing a metric means editing both lists at the same position, or
                // values shift into the wrong columns. The result of ExecuteNonQuery is added to
                // w.
                w += ReportTables.PlanReportCityRegion.InsertSelect(new SqlColumn[] { ReportTables.PlanReportCityRegion.Device, ReportTables.PlanReportCityRegion.PlanId, ReportTables.PlanReportCityRegion.Year, ReportTables.PlanReportCityRegion.Month, ReportTables.PlanReportCityRegion.Day, ReportTables.PlanReportCityRegion.Week,
                    ReportTables.PlanReportCityRegion.Prov, ReportTables.PlanReportCityRegion.City, ReportTables.PlanReportCityRegion.Display, ReportTables.PlanReportCityRegion.Click, ReportTables.PlanReportCityRegion.Cost, ReportTables.PlanReportCityRegion.CPC, ReportTables.PlanReportCityRegion.CTR, ReportTables.PlanReportCityRegion.CPM,
                    ReportTables.PlanReportCityRegion.OcpcConversionsDetail1, ReportTables.PlanReportCityRegion.OcpcConversionsDetail19, ReportTables.PlanReportCityRegion.OcpcConversionsDetail17, ReportTables.PlanReportCityRegion.OcpcConversionsDetail18, ReportTables.PlanReportCityRegion.OcpcConversionsDetail43, ReportTables.PlanReportCityRegion.OcpcConversionsDetail51,
                    ReportTables.PlanReportCityRegion.OcpcConversionsDetail5, ReportTables.PlanReportCityRegion.OcpcConversionsDetail16, ReportTables.PlanReportCityRegion.OcpcConversionsDetail3, ReportTables.PlanReportCityRegion.OcpcConversionsDetail2, ReportTables.PlanReportCityRegion.OcpcConversionsDetail30,
                    ReportTables.PlanReportCityRegion.OcpcConversionsDetail35, ReportTables.PlanReportCityRegion.OcpcConversionsDetail32, ReportTables.PlanReportCityRegion.OcpcConversionsDetail7, ReportTables.PlanReportCityRegion.OcpcConversionsDetail10, ReportTables.PlanReportCityRegion.OcpcConversionsDetail20,
                    ReportTables.PlanReportCityRegion.OcpcConversionsDetail6, ReportTables.PlanReportCityRegion.OcpcConversionsDetail50, ReportTables.PlanReportCityRegion.OcpcConversionsDetail41, ReportTables.PlanReportCityRegion.OcpcConversionsDetail42, ReportTables.PlanReportCityRegion.OcpcConversionsDetail8,
                    ReportTables.PlanReportCityRegion.OcpcConversionsDetail31, ReportTables.PlanReportCityRegion.OcpcConversionsDetail33, ReportTables.PlanReportCityRegion.OcpcConversionsDetail12, ReportTables.PlanReportCityRegion.OcpcConversionsDetail34, ReportTables.PlanReportCityRegion.OcpcConversionsDetail36,
                    ReportTables.PlanReportCityRegion.OcpcConversionsDetail40, ReportTables.PlanReportCityRegion.OcpcConversionsDetail15, ReportTables.PlanReportCityRegion.OcpcConversionsDetail9, ReportTables.PlanReportCityRegion.OcpcConversionsDetail14, ReportTables.PlanReportCityRegion.OcpcConversionsDetail27,
                    ReportTables.PlanReportCityRegion.OcpcLandingPageConversionsDetail99, ReportTables.PlanReportCityRegion.OcpcConversionsDetail4, ReportTables.PlanReportCityRegion.OcpcConversionsDetail25, ReportTables.PlanReportCityRegion.OcpcConversionsDetail26, ReportTables.PlanReportCityRegion.OcpcConversionsDetail52,
                    ReportTables.PlanReportCityRegion.OcpcConversionsDetail28, ReportTables.PlanReportCityRegion.OcpcConversionsDetail49, ReportTables.PlanReportCityRegion.OcpcAppConversionsDetail99, ReportTables.PlanReportCityRegion.BzTelClicks, ReportTables.PlanReportCityRegion.BzMsgClicks, ReportTables.PlanReportCityRegion.BzFormSubmits,
                    ReportTables.PlanReportCityRegion.BzValidConsultNum, ReportTables.PlanReportCityRegion.BzHighqualityNum, ReportTables.PlanReportCityRegion.ZxServiceOnlineNum, ReportTables.PlanReportCityRegion.ZxValidConsultNum, ReportTables.PlanReportCityRegion.ZxHighqualityNum, ReportTables.PlanReportCityRegion.ZxPhoneNum,
                    ReportTables.PlanReportCityRegion.ZxSiteClicks, ReportTables.PlanReportCityRegion.ZxArticleClicks, ReportTables.PlanReportCityRegion.OcpcConversionsDetail19Cost, ReportTables.PlanReportCityRegion.OcpcConversionsDetail17Cost, ReportTables.PlanReportCityRegion.OcpcConversionsDetail3Cost }, _SQL).ExecuteNonQuery(GetDbIndex(auth));
                // The second select reads the city table again. It now takes Device from the rows
                // instead of a constant and leaves City out, so each output row is a province
                // total. The metric and rate expressions repeat the first select in the same order
                // so that they line up with the province column list.
                _SQL = ReportTables.PlanReportCityRegion.Select(ReportTables.PlanReportCityRegion.Device, ReportTables.PlanReportCityRegion.PlanId, ReportTables.PlanReportCityRegion.Year, ReportTables.PlanReportCityRegion.Month, ReportTables.PlanReportCityRegion.Day, ReportTables.PlanReportCityRegion.Week, ReportTables.PlanReportCityRegion.Prov,
                    ReportTables.PlanReportCityRegion.Display.SUM(), ReportTables.PlanReportCityRegion.Click.SUM(), ReportTables.PlanReportCityRegion.Cost.SUM(), (ReportTables.PlanReportCityRegion.Cost.SUM().ToRound() / ReportTables.PlanReportCityRegion.Click.SUM()).To(),
               (ReportTables.PlanReportCityRegion.Click.SUM().ToRound() * 100.ToValue() / ReportTables.PlanReportCityRegion.Display.SUM()).To(), (ReportTables.PlanReportCityRegion.Cost.SUM().ToRound() / ReportTables.PlanReportCityRegion.Display.SUM() * 1000.ToValue()).To(),
               ReportTables.PlanReportCityRegion.OcpcConversionsDetail1.SUM(), ReportTables.PlanReportCityRegion.OcpcConversionsDetail19.SUM(), ReportTables.PlanReportCityRegion.OcpcConversionsDetail17.SUM(), ReportTables.PlanReportCityRegion.OcpcConversionsDetail18.SUM(), ReportTables.PlanReportCityRegion.OcpcConversionsDetail43.SUM(),
               ReportTables.PlanReportCityRegion.OcpcConversionsDetail51.SUM(), ReportTables.PlanReportCityRegion.OcpcConversionsDetail5.SUM(), ReportTables.PlanReportCityRegion.OcpcConversionsDetail16.SUM(), ReportTables.PlanReportCityRegion.OcpcConversionsDetail3.SUM(), ReportTables.PlanReportCityRegion.OcpcConversionsDetail2.SUM(),
               ReportTables.PlanReportCityRegion.OcpcConversionsDetail30.SUM(), ReportTables.PlanReportCityRegion.OcpcConversionsDetail35.SUM(), ReportTables.PlanReportCityRegion.OcpcConversionsDetail32.SUM(), ReportTables.PlanReportCityRegion.OcpcConversionsDetail7.SUM(), ReportTables.PlanReportCityRegion.OcpcConversionsDetail10.SUM(),
               ReportTables.PlanReportCityRegion.OcpcConversionsDetail20.SUM(), ReportTables.PlanReportCityRegion.OcpcConversionsDetail6.SUM(), ReportTables.PlanReportCityRegion.OcpcConversionsDetail50.SUM(), ReportTables.PlanReportCityRegion.OcpcConversionsDetail41.SUM(), ReportTables.PlanReportCityRegion.OcpcConversionsDetail42.SUM(),
               ReportTables.PlanReportCityRegion.OcpcConversionsDetail8.SUM(), ReportTables.PlanReportCityRegion.OcpcConversionsDetail31.SUM(), ReportTables.PlanReportCityRegion.OcpcConversionsDetail33.SUM(), ReportTables.PlanReportCityRegion.OcpcConversionsDetail12.SUM(), ReportTables.PlanReportCityRegion.OcpcConversionsDetail34.SUM(),
               ReportTables.PlanReportCityRegion.OcpcConversionsDetail36.SUM(), ReportTables.PlanReportCityRegion.OcpcConversionsDetail40.SUM(), ReportTables.PlanReportCityRegion.OcpcConversionsDetail15.SUM(), ReportTables.PlanReportCityRegion.OcpcConversionsDetail9.SUM(), ReportTables.PlanReportCityRegion.OcpcConversionsDetail14.SUM(),
               ReportTables.PlanReportCityRegion.OcpcConversionsDetail27.SUM(), ReportTables.PlanReportCityRegion.OcpcLandingPageConversionsDetail99.SUM(), ReportTables.PlanReportCityRegion.OcpcConversionsDetail4.SUM(), ReportTables.PlanReportCityRegion.OcpcConversionsDetail25.SUM(), ReportTables.PlanReportCityRegion.OcpcConversionsDetail26.SUM(),
               ReportTables.PlanReportCityRegion.OcpcConversionsDetail52.SUM(), ReportTables.PlanReportCityRegion.OcpcConversionsDetail28.SUM(), ReportTables.PlanReportCityRegion.OcpcConversionsDetail49.SUM(), ReportTables.PlanReportCityRegion.OcpcAppConversionsDetail99.SUM(), ReportTables.PlanReportCityRegion.BzTelClicks.SUM(),
               ReportTables.PlanReportCityRegion.BzMsgClicks.SUM(), ReportTables.PlanReportCityRegion.BzFormSubmits.SUM(), ReportTables.PlanReportCityRegion.BzValidConsultNum.SUM(), ReportTables.PlanReportCityRegion.BzHighqualityNum.SUM(), ReportTables.PlanReportCityRegion.ZxServiceOnlineNum.SUM(),
               ReportTables.PlanReportCityRegion.ZxValidConsultNum.SUM(), ReportTables.PlanReportCityRegion.ZxHighqualityNum.SUM(), ReportTables.PlanReportCityRegion.ZxPhoneNum.SUM(), ReportTables.PlanReportCityRegion.ZxSiteClicks.SUM(), ReportTables.PlanReportCityRegion.ZxArticleClicks.SUM(),
               (ReportTables.PlanReportCityRegion.Cost.SUM().ToRound() / ReportTables.PlanReportCityRegion.OcpcConversionsDetail19.SUM()).To(),
               (ReportTables.PlanReportCityRegion.Cost.SUM().ToRound() / ReportTables.PlanReportCityRegion.OcpcConversionsDetail17.SUM()).To(),
               (ReportTables.PlanReportCityRegion.Cost.SUM().ToRound() / ReportTables.PlanReportCityRegion.OcpcConversionsDetail3.SUM()).To()
                );
                // This statement filters only on the day range, with no device condition. The
                // device-0 rows written just before are therefore read too, and because Device is
                // in the group key they form their own device-0 province rows. If the province
                // roll-up ran before the city device-0 insert, those province rows would not
                // appear.
                _SQL.WhereBuilder = ReportTables.PlanReportCityRegion.Day >= startDay & ReportTables.PlanReportCityRegion.Day <= endDay;
                // Grouping by Device, Day, PlanId and Prov sums all cities of a province. Two
                // cities with 40 and 60 clicks for one plan, device and day give a single province
                // row with 100 clicks, and CPC, CTR and CPM are computed from those province
                // totals rather than from city values.
                _SQL.Group = new GroupBy(ReportTables.PlanReportCityRegion.Device, ReportTables.PlanReportCityRegion.Day, ReportTables.PlanReportCityRegion.PlanId, ReportTables.PlanReportCityRegion.Prov);
                // PlanReportProvRegion receives the values in the order of this list, which is the
                // city list without City. Keep it in step with the select above when a metric is
                // added or removed, since nothing here matches columns by name.
                w += ReportTables.PlanReportProvRegion.InsertSelect(new SqlColumn[] { ReportTables.PlanReportProvRegion.Device, ReportTables.PlanReportProvRegion.PlanId, ReportTables.PlanReportProvRegion.Year, ReportTables.PlanReportProvRegion.Month, ReportTables.PlanReportProvRegion.Day, ReportTables.PlanReportProvRegion.Week,
                  ReportTables.PlanReportProvRegion.Prov, ReportTables.PlanReportProvRegion.Display, ReportTables.PlanReportProvRegion.Click, ReportTables.PlanReportProvRegion.Cost, ReportTables.PlanReportProvRegion.CPC, ReportTables.PlanReportProvRegion.CTR, ReportTables.PlanReportProvRegion.CPM,
                  ReportTables.PlanReportProvRegion.OcpcConversionsDetail1, ReportTables.PlanReportProvRegion.OcpcConversionsDetail19, ReportTables.PlanReportProvRegion.OcpcConversionsDetail17, ReportTables.PlanReportProvRegion.OcpcConversionsDetail18, ReportTables.PlanReportProvRegion.OcpcConversionsDetail43, ReportTables.PlanReportProvRegion.OcpcConversionsDetail51,
                  ReportTables.PlanReportProvRegion.OcpcConversionsDetail5, ReportTables.PlanReportProvRegion.OcpcConversionsDetail16, ReportTables.PlanReportProvRegion.OcpcConversionsDetail3, ReportTables.PlanReportProvRegion.OcpcConversionsDetail2, ReportTables.PlanReportProvRegion.OcpcConversionsDetail30,
                  ReportTables.PlanReportProvRegion.OcpcConversionsDetail35, ReportTables.PlanReportProvRegion.OcpcConversionsDetail32, ReportTables.PlanReportProvRegion.OcpcConversionsDetail7, ReportTables.PlanReportProvRegion.OcpcConversionsDetail10, ReportTables.PlanReportProvRegion.OcpcConversionsDetail20,
                  ReportTables.PlanReportProvRegion.OcpcConversionsDetail6, ReportTables.PlanReportProvRegion.OcpcConversionsDetail50, ReportTables.PlanReportProvRegion.OcpcConversionsDetail41, ReportTables.PlanReportProvRegion.OcpcConversionsDetail42, ReportTables.PlanReportProvRegion.OcpcConversionsDetail8,
                  ReportTables.PlanReportProvRegion.OcpcConversionsDetail31, ReportTables.PlanReportProvRegion.OcpcConversionsDetail33, ReportTables.PlanReportProvRegion.OcpcConversionsDetail12, ReportTables.PlanReportProvRegion.OcpcConversionsDetail34, ReportTables.PlanReportProvRegion.OcpcConversionsDetail36,
                  ReportTables.PlanReportProvRegion.OcpcConversionsDetail40, ReportTables.PlanReportProvRegion.OcpcConversionsDetail15, ReportTables.PlanReportProvRegion.OcpcConversionsDetail9, ReportTables.PlanReportProvRegion.OcpcConversionsDetail14, ReportTables.PlanReportProvRegion.OcpcConversionsDetail27,
                  ReportTables.PlanReportProvRegion.OcpcLandingPageConversionsDetail99, ReportTables.PlanReportProvRegion.OcpcConversionsDetail4, ReportTables.PlanReportProvRegion.OcpcConversionsDetail25, ReportTables.PlanReportProvRegion.OcpcConversionsDetail26, ReportTables.PlanReportProvRegion.OcpcConversionsDetail52,
                  ReportTables.PlanReportProvRegion.OcpcConversionsDetail28, ReportTables.PlanReportProvRegion.OcpcConversionsDetail49, ReportTables.PlanReportProvRegion.OcpcAppConversionsDetail99, ReportTables.PlanReportProvRegion.BzTelClicks, ReportTables.PlanReportProvRegion.BzMsgClicks, ReportTables.PlanReportProvRegion.BzFormSubmits,
                  ReportTables.PlanReportProvRegion.BzValidConsultNum, ReportTables.PlanReportProvRegion.BzHighqualityNum, ReportTables.PlanReportProvRegion.ZxServiceOnlineNum, ReportTables.PlanReportProvRegion.ZxValidConsultNum, ReportTables.PlanReportProvRegion.ZxHighqualityNum, ReportTables.PlanReportProvRegion.ZxPhoneNum,
                  ReportTables.PlanReportProvRegion.ZxSiteClicks, ReportTables.PlanReportProvRegion.ZxArticleClicks, ReportTables.PlanReportProvRegion.OcpcConversionsDetail19Cost, ReportTables.PlanReportProvRegion.OcpcConversionsDetail17Cost, ReportTables.PlanReportProvRegion.OcpcConversionsDetail3Cost }, _SQL).ExecuteNonQuery(GetDbIndex(auth));
            }

            // The city conversion stage pairs each city report row with the conversion counts for
            // the same device, plan, day and city. Each conversion measure is summed and named
            // with As. Those names are what the outer query looks up through tb[...], so renaming
            // one here breaks the lookup below. Cost and Click are taken from the report table
            // without SUM and carried through for the cost and rate calculations.
            _SQL = ReportTables.PlanReportCityRegion.Select(ReportTables.PlanReportCityRegion.Device.As("Device"), ReportTables.PlanReportCityRegion.PlanId.As("PlanId"), ReportTables.PlanReportCityRegion.Year.As("Year"), ReportTables.PlanReportCityRegion.Month.As("Month"), ReportTables.PlanReportCityRegion.Day.As("Day"), ReportTables.PlanReportCityRegion.Week.As("Week")
              , ReportTables.PlanReportCityRegion.Prov.As("Prov"), ReportTables.PlanReportCityRegion.City.As("City"), ReportTables.ConvertReportPlanCityRegion.Conv.SUM().As("Conv"), ReportTables.ConvertReportPlanCityRegion.Dialogue.SUM().As("Dialogue"),
              ReportTables.ConvertReportPlanCityRegion.Guest.SUM().As("Guest"), ReportTables.ConvertReportPlanCityRegion.Fleave.SUM().As("Fleave"), ReportTables.ConvertReportPlanCityRegion.DeepConv.SUM().As("DeepConv"),
              ReportTables.ConvertReportPlanCityRegion.InvalidConv.SUM().As("InvalidConv"), ReportTables.ConvertReportPlanCityRegion.KfConv1.SUM().As("KfConv1"), ReportTables.ConvertReportPlanCityRegion.KfConv2.SUM().As("KfConv2"), ReportTables.ConvertReportPlanCityRegion.KfConv3.SUM().As("KfConv3"), ReportTables.ConvertReportPlanCityRegion.KfConv4.SUM().As("KfConv4"),
              ReportTables.ConvertReportPlanCityRegion.KfConv5.SUM().As("KfConv5"), ReportTables.ConvertReportPlanCityRegion.KfConv6.SUM().As("KfConv6"), ReportTables.ConvertReportPlanCityRegion.ClickWx.SUM().As("ClickWx"), ReportTables.ConvertReportPlanCityRegion.ClickBtnWx.SUM().As("ClickBtnWx"),
              ReportTables.ConvertReportPlanCityRegion.CopyWx.SUM().As("CopyWx"), ReportTables.ConvertReportPlanCityRegion.OpenWx.SUM().As("OpenWx"), ReportTables.ConvertReportPlanCityRegion.ScanWx.SUM().As("ScanWx"), ReportTables.ConvertReportPlanCityRegion.Submit.SUM().As("Submit"), ReportTables.ConvertReportPlanCityRegion.Phone.SUM().As("Phone"),
              ReportTables.ConvertReportPlanCityRegion.Download.SUM().As("Download"),
              ReportTables.ConvertReportPlanCityRegion.Register.SUM().As("Register"),
              ReportTables.ConvertReportPlanCityRegion.Login.SUM().As("Login"), ReportTables.ConvertReportPlanCityRegion.DialogueZx.SUM().As("DialogueZx"), ReportTables.ConvertReportPlanCityRegion.Cart.SUM().As("Cart"),
              ReportTables.ConvertReportPlanCityRegion.Order.SUM().As("Order"), ReportTables.ConvertReportPlanCityRegion.Payment.SUM().As("Payment"), ReportTables.ConvertReportPlanCityRegion.Signup.SUM().As("Signup"), ReportTables.ConvertReportPlanCityRegion.Activity.SUM().As("Activity"),
              ReportTables.ConvertReportPlanCityRegion.TConv1.SUM().As("TConv1"), ReportTables.ConvertReportPlanCityRegion.TConv2.SUM().As("TConv2"), ReportTables.ConvertReportPlanCityRegion.TConv3.SUM().As("TConv3"), ReportTables.PlanReportCityRegion.Cost.As("Cost"), ReportTables.PlanReportCityRegion.Click.As("Click")
              );
            // Uses the same inclusive day range as the first two statements, computed again from
            // startDate and endDate. The filter applies to the report-table side; conversion rows
            // are limited only through the Day pairing in the join.
            _SQL.WhereBuilder = ReportTables.PlanReportCityRegion.Day >= Prilarix.Common.DateTimeHelper.GetDay(startDate) & ReportTables.PlanReportCityRegion.Day <= Prilarix.Common.DateTimeHelper.GetDay(endDate);
            // The group key is PlanId, Device, City, Day, Year, Month and Week. Each summed
            // conversion value is the total of all conversion rows that joined to one such report
            // key.
            _SQL.Group = new GroupBy(ReportTables.PlanReportCityRegion.PlanId, ReportTables.PlanReportCityRegion.Device, ReportTables.PlanReportCityRegion.City, ReportTables.PlanReportCityRegion.Day, ReportTables.PlanReportCityRegion.Year, ReportTables.PlanReportCityRegion.Month, ReportTables.PlanReportCityRegion.Week);
            // An inner join on Device, PlanId, Day and City means a city report row with no
            // matching conversion row produces nothing in PlanReportConvertCityRegion, and a
            // conversion row with no report row is dropped as well. The device-0 rows written
            // earlier take part only where the conversion table also holds rows with Device 0.
            _SQL.InnerJoin(ReportTables.PlanReportCityRegion, ReportTables.ConvertReportPlanCityRegion
              , new ColumnPair(ReportTables.ConvertReportPlanCityRegion.Device, ReportTables.PlanReportCityRegion.Device)
              , new ColumnPair(ReportTables.ConvertReportPlanCityRegion.PlanId, ReportTables.PlanReportCityRegion.PlanId)
              , new ColumnPair(ReportTables.ConvertReportPlanCityRegion.Day, ReportTables.PlanReportCityRegion.Day)
              , new ColumnPair(ReportTables.ConvertReportPlanCityRegion.City, ReportTables.PlanReportCityRegion.City));
            // AsTable wraps the grouped join as a derived table named substatis. The outer select
            // can then work on the already summed values through their names instead of on raw
            // joined rows.
            var tb = _SQL.AsTable("substatis");
            // Each count is followed by its cost column. That column is built with CaseWhen around
            // Cost, pairing a test that the count is above zero with Cost divided by that count,
            // so the ratio is tied to a positive count. For example, Cost 120 with Conv 4 gives
            // ConvCost 120/4 = 30. The three unnamed expressions after FleaveCost give dialogues
            // per 100 clicks, guests per 100 dialogues and guests per 100 clicks. With 200 clicks,
            // 10 dialogues and 4 guests these are 5, 40 and 2.
            var _SQL2 = tb.Select(tb["Device"]
               , tb["PlanId"]
               , tb["Year"]
               , tb["Month"]
               , tb["Day"]
               , tb["Week"]
               , tb["Prov"]
               , tb["City"]
               , tb["Conv"]
               , tb["Cost"].CaseWhen(tb["Cost"], tb["Conv"] > 0 & (tb["Cost"].ToRound() / tb["Conv"]).To()).As("ConvCost")
               , tb["Dialogue"]
               , tb["Cost"].CaseWhen(tb["Cost"], tb["Dialogue"] > 0 & (tb["Cost"].ToRound() / tb["Dialogue"]).To()).As("DialogueCost")
               , tb["Guest"]
               , tb["Cost"].CaseWhen(tb["Cost"], tb["Guest"] > 0 & (tb["Cost"].ToRound() / tb["Guest"]).To()).As("GuestCost")
               , tb["Fleave"]
               , tb["Cost"].CaseWhen(tb["Cost"], tb["Fleave"] > 0 & (tb["Cost"].ToRound() / tb["Fleave"]).To()).As("FleaveCost")
               , tb["Dialogue"] * 100.ToValue() / tb["Click"]
               , tb["Guest"] * 100.ToValue() / tb["Dialogue"]
               , tb["Guest"] * 100.ToValue() / tb["Click"]
               , tb["DeepConv"]
               , tb["Cost"].CaseWhen(tb["Cost"], tb["DeepConv"] > 0 & (tb["Cost"].ToRound() / tb["DeepConv"]).To()).As("DeepConvCost")
               , tb["InvalidConv"]
               , tb["KfConv1"]
               , tb["KfConv2"]
               , tb["KfConv3"]
               , tb["KfConv4"]
               , tb["KfConv5"]
               , tb["KfConv6"]
               , tb["Cost"].CaseWhen(tb["Cost"], tb["KfConv1"] > 0 & (tb["Cost"].ToRound() / tb["KfConv1"]).To()).As("KfConv1Cost")
               , tb["Cost"].CaseWhen(tb["Cost"], tb["KfConv2"] > 0 & (tb["Cost"].ToRound() / tb["KfConv2"]).To()).As("KfConv2Cost")
               , tb["Cost"].CaseWhen(tb["Cost"], tb["KfConv3"] > 0 & (tb["Cost"].ToRound() / tb["KfConv3"]).To()).As("KfConv3Cost")
               , tb["Cost"].CaseWhen(tb["Cost"], tb["KfConv4"] > 0 & (tb["Cost"].ToRound() / tb["KfConv4"]).To()).As("KfConv4Cost")
               , tb["Cost"].CaseWhen(tb["Cost"], tb["KfConv5"] > 0 & (tb["Cost"].ToRound() / tb["KfConv5"]).To()).As("KfConv5Cost")
               , tb["Cost"].CaseWhen(tb["Cost"], tb["KfConv6"] > 0 & (tb["Cost"].ToRound() / tb["KfConv6"]).To()).As("KfConv6Cost")
               , tb["ClickWx"]
               , tb["Cost"].CaseWhen(tb["Cost"], tb["ClickWx"] > 0 & (tb["Cost"].ToRound() / tb["ClickWx"]).To()).As("ClickWxCost")
               , tb["ClickBtnWx"]
               , tb["Cost"].CaseWhen(tb["Cost"], tb["ClickBtnWx"] > 0 & (tb["Cost"].ToRound() / tb["ClickBtnWx"]).To()).As("ClickBtnWxCost")
               , tb["CopyWx"]
               , tb["Cost"].CaseWhen(tb["Cost"], tb["CopyWx"] > 0 & (tb["Cost"].ToRound() / tb["CopyWx"]).To()).As("CopyWxCost")
               , tb["OpenWx"]
               , tb["Cost"].CaseWhen(tb["Cost"], tb["OpenWx"] > 0 & (tb["Cost"].ToRound() / tb["OpenWx"]).To()).As("OpenWxCost")
               , tb["ScanWx"]
               , tb["Cost"].CaseWhen(tb["Cost"], tb["ScanWx"] > 0 & (tb["Cost"].ToRound() / tb["ScanWx"]).To()).As("ScanWxCost")
               , tb["Submit"]
               , tb["Cost"].CaseWhen(tb["Cost"], tb["Submit"] > 0 & (tb["Cost"].ToRound() / tb["Submit"]).To()).As("SubmitCost")
               , tb["Phone"]
               , tb["Cost"].CaseWhen(tb["Cost"], tb["Phone"] > 0 & (tb["Cost"].ToRound() / tb["Phone"]).To()).As("PhoneCost")
               , tb["Download"]
               , tb["Cost"].CaseWhen(tb["Cost"], tb["Download"] > 0 & (tb["Cost"].ToRound() / tb["Download"]).To()).As("DownloadCost")
               , tb["Register"]
               , tb["Cost"].CaseWhen(tb["Cost"], tb["Register"] > 0 & (tb["Cost"].ToRound() / tb["Register"]).To()).As("RegisterCost")
               , tb["Login"]
               , tb["Cost"].CaseWhen(tb["Cost"], tb["Login"] > 0 & (tb["Cost"].ToRound() / tb["Login"]).To()).As("LoginCost")
               , tb["DialogueZx"]
               , tb["Cost"].CaseWhen(tb["Cost"], tb["DialogueZx"] > 0 & (tb["Cost"].ToRound() / tb["DialogueZx"]).To()).As("DialogueZxCost")
               , tb["Cart"]
               , tb["Cost"].CaseWhen(tb["Cost"], tb["Cart"] > 0 & (tb["Cost"].ToRound() / tb["Cart"]).To()).As("CartCost")
               , tb["Order"]
               , tb["Cost"].CaseWhen(tb["Cost"], tb["Order"] > 0 & (tb["Cost"].ToRound() / tb["Order"]).To()).As("OrderCost")
               , tb["Payment"]
               , tb["Cost"].CaseWhen(tb["Cost"], tb["Payment"] > 0 & (tb["Cost"].ToRound() / tb["Payment"]).To()).As("PaymentCost")
               , tb["Signup"]
               , tb["Cost"].CaseWhen(tb["Cost"], tb["Signup"] > 0 & (tb["Cost"].ToRound() / tb["Signup"]).To()).As("SignupCost")
               , tb["Activity"]
               , tb["Cost"].CaseWhen(tb["Cost"], tb["Activity"] > 0 & (tb["Cost"].ToRound() / tb["Activity"]).To()).As("ActivityCost")
               , tb["TConv1"]
               , tb["Cost"].CaseWhen(tb["Cost"], tb["TConv1"] > 0 & (tb["Cost"].ToRound() / tb["TConv1"]).To()).As("TConv1Cost")
               , tb["TConv2"]
               , tb["Cost"].CaseWhen(tb["Cost"], tb["TConv2"] > 0 & (tb["Cost"].ToRound() / tb["TConv2"]).To()).As("TConv2Cost")
               , tb["TConv3"]
               , tb["Cost"].CaseWhen(tb["Cost"], tb["TConv3"] > 0 & (tb["Cost"].ToRound() / tb["TConv3"]).To()).As("TConv3Cost"));

            // The column list maps the outer select by position. ITR, CAR and WSR follow
            // FleaveCost because the three unnamed rate expressions sit there, so those columns
            // get their meaning only from this order. Each count column is followed by its Cost
            // column, matching the count-then-cost pairs in the select. The result is added to w.
            w += ReportTables.PlanReportConvertCityRegion.InsertSelect(new SqlColumn[] { ReportTables.PlanReportConvertCityRegion.Device, ReportTables.PlanReportConvertCityRegion.PlanId, ReportTables.PlanReportConvertCityRegion.Year, ReportTables.PlanReportConvertCityRegion.Month, ReportTables.PlanReportConvertCityRegion.Day, ReportTables.PlanReportConvertCityRegion.Week,
               ReportTables.PlanReportConvertCityRegion.Prov, ReportTables.PlanReportConvertCityRegion.City, ReportTables.PlanReportConvertCityRegion.Conv, ReportTables.PlanReportConvertCityRegion.ConvCost, ReportTables.PlanReportConvertCityRegion.Dialogue,
               ReportTables.PlanReportConvertCityRegion.DialogueCost, ReportTables.PlanReportConvertCityRegion.Guest, ReportTables.PlanReportConvertCityRegion.GuestCost, ReportTables.PlanReportConvertCityRegion.Fleave, ReportTables.PlanReportConvertCityRegion.FleaveCost, ReportTables.PlanReportConvertCityRegion.ITR, ReportTables.PlanReportConvertCityRegion.CAR, ReportTables.PlanReportConvertCityRegion.WSR, ReportTables.PlanReportConvertCityRegion.DeepConv,
               ReportTables.PlanReportConvertCityRegion.DeepConvCost, ReportTables.PlanReportConvertCityRegion.InvalidConv, ReportTables.PlanReportConvertCityRegion.KfConv1, ReportTables.PlanReportConvertCityRegion.KfConv2, ReportTables.PlanReportConvertCityRegion.KfConv3,
               ReportTables.PlanReportConvertCityRegion.KfConv4, ReportTables.PlanReportConvertCityRegion.KfConv5, ReportTables.PlanReportConvertCityRegion.KfConv6, ReportTables.PlanReportConvertCityRegion.KfConv1Cost, ReportTables.PlanReportConvertCityRegion.KfConv2Cost,
               ReportTables.PlanReportConvertCityRegion.KfConv3Cost, ReportTables.PlanReportConvertCityRegion.KfConv4Cost, ReportTables.PlanReportConvertCityRegion.KfConv5Cost, ReportTables.PlanReportConvertCityRegion.KfConv6Cost, ReportTables.PlanReportConvertCityRegion.ClickWx,
               ReportTables.PlanReportConvertCityRegion.ClickWxCost, ReportTables.PlanReportConvertCityRegion.ClickBtnWx, ReportTables.PlanReportConvertCityRegion.ClickBtnWxCost, ReportTables.PlanReportConvertCityRegion.CopyWx,
               ReportTables.PlanReportConvertCityRegion.CopyWxCost, ReportTables.PlanReportConvertCityRegion.OpenWx, ReportTables.PlanReportConvertCityRegion.OpenWxCost, ReportTables.PlanReportConvertCityRegion.ScanWx,
               ReportTables.PlanReportConvertCityRegion.ScanWxCost, ReportTables.PlanReportConvertCityRegion.Submit, ReportTables.PlanReportConvertCityRegion.SubmitCost, ReportTables.PlanReportConvertCityRegion.Phone, ReportTables.PlanReportConvertCityRegion.PhoneCost,
               ReportTables.PlanReportConvertCityRegion.Download, ReportTables.PlanReportConvertCityRegion.DownloadCost, ReportTables.PlanReportConvertCityRegion.Register, ReportTables.PlanReportConvertCityRegion.RegisterCost,
               ReportTables.PlanReportConvertCityRegion.Login, ReportTables.PlanReportConvertCityRegion.LoginCost, ReportTables.PlanReportConvertCityRegion.DialogueZx, ReportTables.PlanReportConvertCityRegion.DialogueZxCost,
               ReportTables.PlanReportConvertCityRegion.Cart, ReportTables.PlanReportConvertCityRegion.CartCost, ReportTables.PlanReportConvertCityRegion.Order, ReportTables.PlanReportConvertCityRegion.OrderCost, ReportTables.PlanReportConvertCityRegion.Payment,
               ReportTables.PlanReportConvertCityRegion.PaymentCost, ReportTables.PlanReportConvertCityRegion.Signup, ReportTables.PlanReportConvertCityRegion.SignupCost, ReportTables.PlanReportConvertCityRegion.Activity, ReportTables.PlanReportConvertCityRegion.ActivityCost,
               ReportTables.PlanReportConvertCityRegion.TConv1, ReportTables.PlanReportConvertCityRegion.TConv1Cost, ReportTables.PlanReportConvertCityRegion.TConv2, ReportTables.PlanReportConvertCityRegion.TConv2Cost, ReportTables.PlanReportConvertCityRegion.TConv3, ReportTables.PlanReportConvertCityRegion.TConv3Cost
               }, _SQL2).ExecuteNonQuery(GetDbIndex(auth));

            // The province conversion stage mirrors the city one but starts from
            // PlanReportProvRegion, which may hold rows this method has just written. The
            // conversion counts still come from the city-level ConvertReportPlanCityRegion table,
            // and summing them per province gives conversion totals across all cities of that
            // province.
            _SQL = ReportTables.PlanReportProvRegion.Select(ReportTables.PlanReportProvRegion.Device.As("Device"), ReportTables.PlanReportProvRegion.PlanId.As("PlanId"), ReportTables.PlanReportProvRegion.Year.As("Year"), ReportTables.PlanReportProvRegion.Month.As("Month"), ReportTables.PlanReportProvRegion.Day.As("Day"), ReportTables.PlanReportProvRegion.Week.As("Week")
            , ReportTables.PlanReportProvRegion.Prov.As("Prov")
            , ReportTables.ConvertReportPlanCityRegion.Conv.SUM().As("Conv"), ReportTables.ConvertReportPlanCityRegion.Dialogue.SUM().As("Dialogue"),
            ReportTables.ConvertReportPlanCityRegion.Guest.SUM().As("Guest"), ReportTables.ConvertReportPlanCityRegion.Fleave.SUM().As("Fleave"), ReportTables.ConvertReportPlanCityRegion.DeepConv.SUM().As("DeepConv"),
            ReportTables.ConvertReportPlanCityRegion.InvalidConv.SUM().As("InvalidConv"), ReportTables.ConvertReportPlanCityRegion.KfConv1.SUM().As("KfConv1"), ReportTables.ConvertReportPlanCityRegion.KfConv2.SUM().As("KfConv2"), ReportTables.ConvertReportPlanCityRegion.KfConv3.SUM().As("KfConv3"), ReportTables.ConvertReportPlanCityRegion.KfConv4.SUM().As("KfConv4"),
            ReportTables.ConvertReportPlanCityRegion.KfConv5.SUM().As("KfConv5"), ReportTables.ConvertReportPlanCityRegion.KfConv6.SUM().As("KfConv6"), ReportTables.ConvertReportPlanCityRegion.ClickWx.SUM().As("ClickWx"), ReportTables.ConvertReportPlanCityRegion.ClickBtnWx.SUM().As("ClickBtnWx"),
            ReportTables.ConvertReportPlanCityRegion.CopyWx.SUM().As("CopyWx"), ReportTables.ConvertReportPlanCityRegion.OpenWx.SUM().As("OpenWx"), ReportTables.ConvertReportPlanCityRegion.ScanWx.SUM().As("ScanWx"), ReportTables.ConvertReportPlanCityRegion.Submit.SUM().As("Submit"), ReportTables.ConvertReportPlanCityRegion.Phone.SUM().As("Phone"),
            ReportTables.ConvertReportPlanCityRegion.Download.SUM().As("Download"),
            ReportTables.ConvertReportPlanCityRegion.Register.SUM().As("Register"),
            ReportTables.ConvertReportPlanCityRegion.Login.SUM().As("Login"), ReportTables.ConvertReportPlanCityRegion.DialogueZx.SUM().As("DialogueZx"), ReportTables.ConvertReportPlanCityRegion.Cart.SUM().As("Cart"),
            ReportTables.ConvertReportPlanCityRegion.Order.SUM().As("Order"), ReportTables.ConvertReportPlanCityRegion.Payment.SUM().As("Payment"), ReportTables.ConvertReportPlanCityRegion.Signup.SUM().As("Signup"), ReportTables.ConvertReportPlanCityRegion.Activity.SUM().As("Activity"),
            ReportTables.ConvertReportPlanCityRegion.TConv1.SUM().As("TConv1"), ReportTables.ConvertReportPlanCityRegion.TConv2.SUM().As("TConv2"), ReportTables.ConvertReportPlanCityRegion.TConv3.SUM().As("TConv3"), ReportTables.PlanReportProvRegion.Cost.As("Cost"), ReportTables.PlanReportProvRegion.Click.As("Click")
            );
            // The same inclusive day range is applied to the province report rows, again computed
            // from the original dates instead of reusing startDay and endDay.
            _SQL.WhereBuilder = ReportTables.PlanReportProvRegion.Day >= DateTimeHelper.GetDay(startDate) & ReportTables.PlanReportProvRegion.Day <= DateTimeHelper.GetDay(endDate);
            // Grouping by the province report key means each output row sums every conversion row
            // of every city in that province for one plan, device and day. For example, cities
            // with 3 and 5 conversions give Conv 8, and ConvCost then divides the province Cost by
            // 8.
            _SQL.Group = new GroupBy(ReportTables.PlanReportProvRegion.PlanId, ReportTables.PlanReportProvRegion.Device, ReportTables.PlanReportProvRegion.Prov, ReportTables.PlanReportProvRegion.Day, ReportTables.PlanReportProvRegion.Year, ReportTables.PlanReportProvRegion.Month, ReportTables.PlanReportProvRegion.Week);

            // The join pairs on Prov instead of City, so several city conversion rows can match
            // one province report row. Cost and Click are read from the province row without SUM,
            // so this spread over cities does not multiply them; only the conversion counts are
            // added up.
            _SQL.InnerJoin(ReportTables.PlanReportProvRegion, ReportTables.ConvertReportPlanCityRegion
              , new ColumnPair(ReportTables.ConvertReportPlanCityRegion.Device, ReportTables.PlanReportProvRegion.Device)
              , new ColumnPair(ReportTables.ConvertReportPlanCityRegion.PlanId, ReportTables.PlanReportProvRegion.PlanId)
              , new ColumnPair(ReportTables.ConvertReportPlanCityRegion.Day, ReportTables.PlanReportProvRegion.Day)
              , new ColumnPair(ReportTables.ConvertReportPlanCityRegion.Prov, ReportTables.PlanReportProvRegion.Prov)
              );
            // The derived table reuses the name substatis. It belongs to a separate statement from
            // the city one, so the two names never appear in the same query.
            var tb2 = _SQL.AsTable("substatis");
            // _SQL2 is rebuilt over tb2 with the city-stage expressions minus City. The
            // count-then-cost order and the positions of the three rate expressions must match the
            // province column list below, and each tb2 lookup depends on a name given with As in
            // the province select above.
            _SQL2 = tb2.Select(tb2["Device"]
               , tb2["PlanId"]
               , tb2["Year"]
               , tb2["Month"]
               , tb2["Day"]
               , tb2["Week"]
               , tb2["Prov"]
               , tb2["Conv"]
               , tb2["Cost"].CaseWhen(tb2["Cost"], tb2["Conv"] > 0 & (tb2["Cost"].ToRound() / tb2["Conv"]).To()).As("ConvCost")
               , tb2["Dialogue"]
               , tb2["Cost"].CaseWhen(tb2["Cost"], tb2["Dialogue"] > 0 & (tb2["Cost"].ToRound() / tb2["Dialogue"]).To()).As("DialogueCost")
               , tb2["Guest"]
               , tb2["Cost"].CaseWhen(tb2["Cost"], tb2["Guest"] > 0 & (tb2["Cost"].ToRound() / tb2["Guest"]).To()).As("GuestCost")
               , tb2["Fleave"]
               , tb2["Cost"].CaseWhen(tb2["Cost"], tb2["Fleave"] > 0 & (tb2["Cost"].ToRound() / tb2["Fleave"]).To()).As("FleaveCost")
               , tb2["Dialogue"] * 100.ToValue() / tb2["Click"]
               , tb2["Guest"] * 100.ToValue() / tb2["Dialogue"]
               , tb2["Guest"] * 100.ToValue() / tb2["Click"]
               , tb2["DeepConv"]
               , tb2["Cost"].CaseWhen(tb2["Cost"], tb2["DeepConv"] > 0 & (tb2["Cost"].ToRound() / tb2["DeepConv"]).To()).As("DeepConvCost")
               , tb2["InvalidConv"]
               , tb2["KfConv1"]
               , tb2["KfConv2"]
               , tb2["KfConv3"]
               , tb2["KfConv4"]
               , tb2["KfConv5"]
               , tb2["KfConv6"]
               , tb2["Cost"].CaseWhen(tb2["Cost"], tb2["KfConv1"] > 0 & (tb2["Cost"].ToRound() / tb2["KfConv1"]).To()).As("KfConv1Cost")
               , tb2["Cost"].CaseWhen(tb2["Cost"], tb2["KfConv2"] > 0 & (tb2["Cost"].ToRound() / tb2["KfConv2"]).To()).As("KfConv2Cost")
               , tb2["Cost"].CaseWhen(tb2["Cost"], tb2["KfConv3"] > 0 & (tb2["Cost"].ToRound() / tb2["KfConv3"]).To()).As("KfConv3Cost")
               , tb2["Cost"].CaseWhen(tb2["Cost"], tb2["KfConv4"] > 0 & (tb2["Cost"].ToRound() / tb2["KfConv4"]).To()).As("KfConv4Cost")
               , tb2["Cost"].CaseWhen(tb2["Cost"], tb2["KfConv5"] > 0 & (tb2["Cost"].ToRound() / tb2["KfConv5"]).To()).As("KfConv5Cost")
               , tb2["Cost"].CaseWhen(tb2["Cost"], tb2["KfConv6"] > 0 & (tb2["Cost"].ToRound() / tb2["KfConv6"]).To()).As("KfConv6Cost")
               , tb2["ClickWx"]
               , tb2["Cost"].CaseWhen(tb2["Cost"], tb2["ClickWx"] > 0 & (tb2["Cost"].ToRound() / tb2["ClickWx"]).To()).As("ClickWxCost")
               , tb2["ClickBtnWx"]
               , tb2["Cost"].CaseWhen(tb2["Cost"], tb2["ClickBtnWx"] > 0 & (tb2["Cost"].ToRound() / tb2["ClickBtnWx"]).To()).As("ClickBtnWxCost")
               , tb2["CopyWx"]
               , tb2["Cost"].CaseWhen(tb2["Cost"], tb2["CopyWx"] > 0 & (tb2["Cost"].ToRound() / tb2["CopyWx"]).To()).As("CopyWxCost")
               , tb2["OpenWx"]
               , tb2["Cost"].CaseWhen(tb2["Cost"], tb2["OpenWx"] > 0 & (tb2["Cost"].ToRound() / tb2["OpenWx"]).To()).As("OpenWxCost")
               , tb2["ScanWx"]
               , tb2["Cost"].CaseWhen(tb2["Cost"], tb2["ScanWx"] > 0 & (tb2["Cost"].ToRound() / tb2["ScanWx"]).To()).As("ScanWxCost")
               , tb2["Submit"]
               , tb2["Cost"].CaseWhen(tb2["Cost"], tb2["Submit"] > 0 & (tb2["Cost"].ToRound() / tb2["Submit"]).To()).As("SubmitCost")
               , tb2["Phone"]
               , tb2["Cost"].CaseWhen(tb2["Cost"], tb2["Phone"] > 0 & (tb2["Cost"].ToRound() / tb2["Phone"]).To()).As("PhoneCost")
               , tb2["Download"]
               , tb2["Cost"].CaseWhen(tb2["Cost"], tb2["Download"] > 0 & (tb2["Cost"].ToRound() / tb2["Download"]).To()).As("DownloadCost")
               , tb2["Register"]
               , tb2["Cost"].CaseWhen(tb2["Cost"], tb2["Register"] > 0 & (tb2["Cost"].ToRound() / tb2["Register"]).To()).As("RegisterCost")
               , tb2["Login"]
               , tb2["Cost"].CaseWhen(tb2["Cost"], tb2["Login"] > 0 & (tb2["Cost"].ToRound() / tb2["Login"]).To()).As("LoginCost")
               , tb2["DialogueZx"]
               , tb2["Cost"].CaseWhen(tb2["Cost"], tb2["DialogueZx"] > 0 & (tb2["Cost"].ToRound() / tb2["DialogueZx"]).To()).As("DialogueZxCost")
               , tb2["Cart"]
               , tb2["Cost"].CaseWhen(tb2["Cost"], tb2["Cart"] > 0 & (tb2["Cost"].ToRound() / tb2["Cart"]).To()).As("CartCost")
               , tb2["Order"]
               , tb2["Cost"].CaseWhen(tb2["Cost"], tb2["Order"] > 0 & (tb2["Cost"].ToRound() / tb2["Order"]).To()).As("OrderCost")
               , tb2["Payment"]
               , tb2["Cost"].CaseWhen(tb2["Cost"], tb2["Payment"] > 0 & (tb2["Cost"].ToRound() / tb2["Payment"]).To()).As("PaymentCost")
               , tb2["Signup"]
               , tb2["Cost"].CaseWhen(tb2["Cost"], tb2["Signup"] > 0 & (tb2["Cost"].ToRound() / tb2["Signup"]).To()).As("SignupCost")
               , tb2["Activity"]
               , tb2["Cost"].CaseWhen(tb2["Cost"], tb2["Activity"] > 0 & (tb2["Cost"].ToRound() / tb2["Activity"]).To()).As("ActivityCost")
               , tb2["TConv1"]
               , tb2["Cost"].CaseWhen(tb2["Cost"], tb2["TConv1"] > 0 & (tb2["Cost"].ToRound() / tb2["TConv1"]).To()).As("TConv1Cost")
               , tb2["TConv2"]
               , tb2["Cost"].CaseWhen(tb2["Cost"], tb2["TConv2"] > 0 & (tb2["Cost"].ToRound() / tb2["TConv2"]).To()).As("TConv2Cost")
               , tb2["TConv3"]
               , tb2["Cost"].CaseWhen(tb2["Cost"], tb2["TConv3"] > 0 & (tb2["Cost"].ToRound() / tb2["TConv3"]).To()).As("TConv3Cost"));

            // The last insert writes province conversion rows. Its column list is the city
            // conversion list without City, and its return value is added to w like the others.
            // The shown code does not group the statements together, so if this one throws, rows
            // inserted by the earlier statements stay in place.
            w += ReportTables.PlanReportConvertProvRegion.InsertSelect(new SqlColumn[] { ReportTables.PlanReportConvertProvRegion.Device, ReportTables.PlanReportConvertProvRegion.PlanId, ReportTables.PlanReportConvertProvRegion.Year, ReportTables.PlanReportConvertProvRegion.Month, ReportTables.PlanReportConvertProvRegion.Day, ReportTables.PlanReportConvertProvRegion.Week,
               ReportTables.PlanReportConvertProvRegion.Prov, ReportTables.PlanReportConvertProvRegion.Conv, ReportTables.PlanReportConvertProvRegion.ConvCost, ReportTables.PlanReportConvertProvRegion.Dialogue,
               ReportTables.PlanReportConvertProvRegion.DialogueCost, ReportTables.PlanReportConvertProvRegion.Guest, ReportTables.PlanReportConvertProvRegion.GuestCost, ReportTables.PlanReportConvertProvRegion.Fleave, ReportTables.PlanReportConvertProvRegion.FleaveCost, ReportTables.PlanReportConvertProvRegion.ITR, ReportTables.PlanReportConvertProvRegion.CAR, ReportTables.PlanReportConvertProvRegion.WSR, ReportTables.PlanReportConvertProvRegion.DeepConv,
               ReportTables.PlanReportConvertProvRegion.DeepConvCost, ReportTables.PlanReportConvertProvRegion.InvalidConv, ReportTables.PlanReportConvertProvRegion.KfConv1, ReportTables.PlanReportConvertProvRegion.KfConv2, ReportTables.PlanReportConvertProvRegion.KfConv3,
               ReportTables.PlanReportConvertProvRegion.KfConv4, ReportTables.PlanReportConvertProvRegion.KfConv5, ReportTables.PlanReportConvertProvRegion.KfConv6, ReportTables.PlanReportConvertProvRegion.KfConv1Cost, ReportTables.PlanReportConvertProvRegion.KfConv2Cost,
               ReportTables.PlanReportConvertProvRegion.KfConv3Cost, ReportTables.PlanReportConvertProvRegion.KfConv4Cost, ReportTables.PlanReportConvertProvRegion.KfConv5Cost, ReportTables.PlanReportConvertProvRegion.KfConv6Cost, ReportTables.PlanReportConvertProvRegion.ClickWx,
               ReportTables.PlanReportConvertProvRegion.ClickWxCost, ReportTables.PlanReportConvertProvRegion.ClickBtnWx, ReportTables.PlanReportConvertProvRegion.ClickBtnWxCost, ReportTables.PlanReportConvertProvRegion.CopyWx,
               ReportTables.PlanReportConvertProvRegion.CopyWxCost, ReportTables.PlanReportConvertProvRegion.OpenWx, ReportTables.PlanReportConvertProvRegion.OpenWxCost, ReportTables.PlanReportConvertProvRegion.ScanWx,
               ReportTables.PlanReportConvertProvRegion.ScanWxCost, ReportTables.PlanReportConvertProvRegion.Submit, ReportTables.PlanReportConvertProvRegion.SubmitCost, ReportTables.PlanReportConvertProvRegion.Phone, ReportTables.PlanReportConvertProvRegion.PhoneCost,
               ReportTables.PlanReportConvertProvRegion.Download, ReportTables.PlanReportConvertProvRegion.DownloadCost, ReportTables.PlanReportConvertProvRegion.Register, ReportTables.PlanReportConvertProvRegion.RegisterCost,
               ReportTables.PlanReportConvertProvRegion.Login, ReportTables.PlanReportConvertProvRegion.LoginCost, ReportTables.PlanReportConvertProvRegion.DialogueZx, ReportTables.PlanReportConvertProvRegion.DialogueZxCost,
               ReportTables.PlanReportConvertProvRegion.Cart, ReportTables.PlanReportConvertProvRegion.CartCost, ReportTables.PlanReportConvertProvRegion.Order, ReportTables.PlanReportConvertProvRegion.OrderCost, ReportTables.PlanReportConvertProvRegion.Payment,
               ReportTables.PlanReportConvertProvRegion.PaymentCost, ReportTables.PlanReportConvertProvRegion.Signup, ReportTables.PlanReportConvertProvRegion.SignupCost, ReportTables.PlanReportConvertProvRegion.Activity, ReportTables.PlanReportConvertProvRegion.ActivityCost,
               ReportTables.PlanReportConvertProvRegion.TConv1, ReportTables.PlanReportConvertProvRegion.TConv1Cost, ReportTables.PlanReportConvertProvRegion.TConv2, ReportTables.PlanReportConvertProvRegion.TConv2Cost, ReportTables.PlanReportConvertProvRegion.TConv3, ReportTables.PlanReportConvertProvRegion.TConv3Cost
               }, _SQL2).ExecuteNonQuery(GetDbIndex(auth));

            // w is the sum over the statements that ran: four on most platforms, two on
            // SearchEbusiness. The method only inserts and removes nothing for the day range
            // first, so running it twice over the same days issues the same inserts again.
            return w;
        }
    }
}
