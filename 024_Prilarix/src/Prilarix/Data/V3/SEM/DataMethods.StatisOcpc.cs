/*
 * Builds per-day summary rows for three search-advertising report tables. Each method reads a
 * table's PC and Mobile rows for a day range, sums them per grouping key, and inserts the totals
 * back into the same table with Device set to 0. Each public method first checks the platform on
 * the Auth and returns 0 without touching the database when the account does not apply. All three
 * follow the same steps: convert the dates to day keys, build a grouped select whose columns line
 * up by position with an insert column list, then run the insert-select on the database picked by
 * GetDbIndex. Each returns the value of ExecuteNonQuery.
 */
using System;
using Prilarix.Common;
using QuaveNor;
using System.Runtime.CompilerServices;
using Prilarix.Data.V3;
using EPlatform = Prilarix.Common.EPlatform;

namespace Prilarix.Data.V3.SEM
{
    public partial class DataMethods
    {
        /// <summary>
        /// Combines the PC and Mobile OCPC report rows of a SoSo account into one device-0 row per
        /// target package and day. Each row carries the summed display, click, cost and
        /// conversion-detail counts, plus CPC, CTR and CPM recomputed from those sums.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int StatisOcpc(Auth auth, DateTime startDate, DateTime endDate)
        {
            // Any platform other than SoSo returns 0 here, the same number a run that inserts no
            // rows would report.
            if ((EPlatform)auth.Plat != EPlatform.SoSo) return 0;

            // Both bounds go through the same GetDay conversion so they can be compared with the
            // Day column directly; the filter below includes both the start day and the end day.
            var startDay = DateTimeHelper.GetDay(startDate);
            var endDay = DateTimeHelper.GetDay(endDate);

            //离线分析
            var selectcmd = Sem.OcpcReport.Select(
                   Column.ToValue(0),
                   Sem.OcpcReport.TargetPackageId,
                   Sem.OcpcReport.Year, Sem.OcpcReport.Month, Sem.OcpcReport.Day, Sem.OcpcReport.Week,

                   Sem.OcpcReport.Display.SUM(),
                   Sem.OcpcReport.Click.SUM(),
                   Sem.OcpcReport.Cost.SUM(),
                   Column.To(Column.ToRound(Sem.OcpcReport.Cost.SUM()) / Sem.OcpcReport.Click.SUM()),
                   Column.To(Column.ToRound(Sem.OcpcReport.Click.SUM()) * Column.ToValue(100) / Sem.OcpcReport.Display.SUM()),
                   Column.To(Column.ToRound(Sem.OcpcReport.Cost.SUM()) / Sem.OcpcReport.Display.SUM() * Column.ToValue(1000)),

                   Sem.OcpcReport.OcpcConversionsDetail1.SUM(),
                   Sem.OcpcReport.OcpcConversionsDetail19.SUM(),
                   Sem.OcpcReport.OcpcConversionsDetail17.SUM(),
                   Sem.OcpcReport.OcpcConversionsDetail18.SUM(),
                   Sem.OcpcReport.OcpcConversionsDetail43.SUM(),
                   Sem.OcpcReport.OcpcConversionsDetail51.SUM(),
                   Sem.OcpcReport.OcpcConversionsDetail5.SUM(),
                   Sem.OcpcReport.OcpcConversionsDetail16.SUM(),
                   Sem.OcpcReport.OcpcConversionsDetail3.SUM(),
                   Sem.OcpcReport.OcpcConversionsDetail2.SUM(),
                   Sem.OcpcReport.OcpcConversionsDetail30.SUM(),
                   Sem.OcpcReport.OcpcConversionsDetail35.SUM(),
                   Sem.OcpcReport.OcpcConversionsDetail32.SUM(),
                   Sem.OcpcReport.OcpcConversionsDetail7.SUM(),
                   Sem.OcpcReport.OcpcConversionsDetail10.SUM(),
                   Sem.OcpcReport.OcpcConversionsDetail20.SUM(),
                   Sem.OcpcReport.OcpcConversionsDetail6.SUM(),
                   Sem.OcpcReport.OcpcConversionsDetail50.SUM(),
                   Sem.OcpcReport.OcpcConversionsDetail41.SUM(),
                   Sem.OcpcReport.OcpcConversionsDetail42.SUM(),
                   Sem.OcpcReport.OcpcConversionsDetail8.SUM(),
                   Sem.OcpcReport.OcpcConversionsDetail31.SUM(),
                   Sem.OcpcReport.OcpcConversionsDetail33.SUM(),
                   Sem.OcpcReport.OcpcConversionsDetail12.SUM(),
                   Sem.OcpcReport.OcpcConversionsDetail34.SUM(),
                   Sem.OcpcReport.OcpcConversionsDetail36.SUM(),
                   Sem.OcpcReport.OcpcConversionsDetail40.SUM(),
                   Sem.OcpcReport.OcpcConversionsDetail15.SUM(),
                   Sem.OcpcReport.OcpcConversionsDetail9.SUM(),
                   Sem.OcpcReport.OcpcConversionsDetail14.SUM(),
                   Sem.OcpcReport.OcpcConversionsDetail27.SUM(),
                   Sem.OcpcReport.OcpcConversionsDetail4.SUM(),
                   Sem.OcpcReport.OcpcConversionsDetail25.SUM(),
                   Sem.OcpcReport.OcpcConversionsDetail26.SUM(),
                   Sem.OcpcReport.OcpcConversionsDetail52.SUM(),
                   Sem.OcpcReport.OcpcConversionsDetail28.SUM(),
                   Sem.OcpcReport.OcpcConversionsDetail49.SUM(),
                   Sem.OcpcReport.PackPlanNameStatus,
                   Sem.OcpcReport.OCPCLevel,
                   Sem.OcpcReport.OCPCBidType,
                   Sem.OcpcReport.OCPCConf,
                   Sem.OcpcReport.ConvertType,
                   Sem.OcpcReport.FilteredConversionsSum.SUM(),
                   Sem.OcpcReport.TransPrice
                );
            // Only rows with Device PC or Mobile feed the totals. The inserted rows carry Device
            // 0, so summary rows from an earlier run are not summed again into a new one.
            selectcmd.WhereBuilder = (Sem.OcpcReport.Day >= startDay & Sem.OcpcReport.Day <= endDay & Sem.OcpcReport.Device == new Value[] { (int)EDevice.PC, (int)EDevice.Mobile });
            // Year, Month and Week are grouped beside Day so they can be selected without
            // aggregation; the result is one output row per target package and day.
            selectcmd.Group = new GroupBy(Sem.OcpcReport.TargetPackageId, Sem.OcpcReport.Day, Sem.OcpcReport.Year, Sem.OcpcReport.Month, Sem.OcpcReport.Week);

            // The insert columns are matched to the select list by position, so both lists must
            // keep the same order and length: the constant 0 lands in Device and the three
            // computed expressions land in CPC, CTR and CPM. For example, with summed cost 250,
            // clicks 50 and display 1000: CPC is 250 / 50 = 5, CTR is 50 * 100 / 1000 = 5 and CPM
            // is 250 / 1000 * 1000 = 250. A new conversion-detail column must go at the same place
            // in both lists.
            return Sem.OcpcReport.InsertSelect(
                        new SqlColumn[] { Sem.OcpcReport.Device, Sem.OcpcReport.TargetPackageId, Sem.OcpcReport.Year, Sem.OcpcReport.Month, Sem.OcpcReport.Day, Sem.OcpcReport.Week, 
                        Sem.OcpcReport.Display, Sem.OcpcReport.Click, Sem.OcpcReport.Cost, Sem.OcpcReport.CPC, Sem.OcpcReport.CTR, Sem.OcpcReport.CPM,
                        Sem.OcpcReport.OcpcConversionsDetail1, Sem.OcpcReport.OcpcConversionsDetail19, Sem.OcpcReport.OcpcConversionsDetail17, Sem.OcpcReport.OcpcConversionsDetail18, 
                        Sem.OcpcReport.OcpcConversionsDetail43, Sem.OcpcReport.OcpcConversionsDetail51, Sem.OcpcReport.OcpcConversionsDetail5, Sem.OcpcReport.OcpcConversionsDetail16, 
                        Sem.OcpcReport.OcpcConversionsDetail3, Sem.OcpcReport.OcpcConversionsDetail2, Sem.OcpcReport.OcpcConversionsDetail30,
                        Sem.OcpcReport.OcpcConversionsDetail35, Sem.OcpcReport.OcpcConversionsDetail32, Sem.OcpcReport.OcpcConversionsDetail7, Sem.OcpcReport.OcpcConversionsDetail10, 
                        Sem.OcpcReport.OcpcConversionsDetail20, Sem.OcpcReport.OcpcConversionsDetail6, Sem.OcpcReport.OcpcConversionsDetail50, Sem.OcpcReport.OcpcConversionsDetail41, 
                        Sem.OcpcReport.OcpcConversionsDetail42, Sem.OcpcReport.OcpcConversionsDetail8, Sem.OcpcReport.OcpcConversionsDetail31, Sem.OcpcReport.OcpcConversionsDetail33, 
                        Sem.OcpcReport.OcpcConversionsDetail12, Sem.OcpcReport.OcpcConversionsDetail34, Sem.OcpcReport.OcpcConversionsDetail36, Sem.OcpcReport.OcpcConversionsDetail40, 
                        Sem.OcpcReport.OcpcConversionsDetail15, Sem.OcpcReport.OcpcConversionsDetail9, Sem.OcpcReport.OcpcConversionsDetail14, Sem.OcpcReport.OcpcConversionsDetail27, 
                        Sem.OcpcReport.OcpcConversionsDetail4, Sem.OcpcReport.OcpcConversionsDetail25, Sem.OcpcReport.OcpcConversionsDetail26, Sem.OcpcReport.OcpcConversionsDetail52, 
                        Sem.OcpcReport.OcpcConversionsDetail28, Sem.OcpcReport.OcpcConversionsDetail49, Sem.OcpcReport.PackPlanNameStatus, Sem.OcpcReport.OCPCLevel, Sem.OcpcReport.OCPCBidType, 
                        Sem.OcpcReport.OCPCConf, Sem.OcpcReport.ConvertType, Sem.OcpcReport.FilteredConversionsSum, Sem.OcpcReport.TransPrice
                        },
                        selectcmd).ExecuteNonQuery(GetDbIndex(auth));
        }


        /// <summary>
        /// Does the same device-merging step as StatisOcpc, but on the OcpcsReport table of BD
        /// accounts. It is keyed by OCPC id and plan id per day, and sums converts, fact converts,
        /// display, click and cost.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int StatisOcpcs(Auth auth, DateTime startDate, DateTime endDate)
        {
            // Only BD accounts are processed; every other platform returns 0 without issuing a
            // query.
            if ((EPlatform)auth.Plat != EPlatform.BD) return 0;

            var startDay = DateTimeHelper.GetDay(startDate);
            var endDay = DateTimeHelper.GetDay(endDate);
            //离线分析
            var selectcmd = Sem.OcpcsReport.Select(Column.ToValue(0),
                   Sem.OcpcsReport.Year, Sem.OcpcsReport.Month, Sem.OcpcsReport.Week, Sem.OcpcsReport.Day, Sem.OcpcsReport.OcpcId, Sem.OcpcsReport.PlanId,
                   Sem.OcpcsReport.Converts.SUM(), Sem.OcpcsReport.FactConverts.SUM(), Sem.OcpcsReport.Display.SUM(), Sem.OcpcsReport.Click.SUM(), Sem.OcpcsReport.Cost.SUM(),
                   Column.To(Column.ToRound(Sem.OcpcsReport.Cost.SUM()) / Sem.OcpcsReport.Click.SUM()),
                   Column.To(Column.ToRound(Sem.OcpcsReport.Click.SUM()) * Column.ToValue(100) / Sem.OcpcsReport.Display.SUM()),
                   Column.To(Column.ToRound(Sem.OcpcsReport.Cost.SUM()) / Sem.OcpcsReport.Display.SUM() * Column.ToValue(1000)),
                   Sem.OcpcsReport.OcpcStage, Sem.OcpcsReport.OcpcStageName, Sem.OcpcsReport.OcpcRemark, Sem.OcpcsReport.OcpcRemarkName, Sem.OcpcsReport.Type,
                   Sem.OcpcsReport.OcpcDataSourceName, Sem.OcpcsReport.OcpcDataSource, Sem.OcpcsReport.OcpcExtUrl
                );
            // As in StatisOcpc, the PC/Mobile filter keeps device-0 rows written earlier out of
            // the sums, and both day bounds are inclusive.
            selectcmd.WhereBuilder = (Sem.OcpcsReport.Day >= startDay & Sem.OcpcsReport.Day <= endDay & Sem.OcpcsReport.Device == new Value[] { (int)EDevice.PC, (int)EDevice.Mobile });
            // Grouping by both OcpcId and PlanId yields one summary row for each id pair on each
            // day.
            selectcmd.Group = new GroupBy(Sem.OcpcsReport.OcpcId, Sem.OcpcsReport.PlanId, Sem.OcpcsReport.Day, Sem.OcpcsReport.Year, Sem.OcpcsReport.Month, Sem.OcpcsReport.Week);

            // Here the select order is Year, Month, Week, Day, then OcpcId and PlanId, unlike the
            // other two methods. The insert list mirrors that order exactly, so a change to one
            // list needs the same change at the same position in the other.
            return Sem.OcpcsReport.InsertSelect(
                        new SqlColumn[] { Sem.OcpcsReport.Device, Sem.OcpcsReport.Year, Sem.OcpcsReport.Month, Sem.OcpcsReport.Week, Sem.OcpcsReport.Day, 
                        Sem.OcpcsReport.OcpcId, Sem.OcpcsReport.PlanId, Sem.OcpcsReport.Converts, Sem.OcpcsReport.FactConverts,
                        Sem.OcpcsReport.Display, Sem.OcpcsReport.Click, Sem.OcpcsReport.Cost, Sem.OcpcsReport.CPC, Sem.OcpcsReport.CTR, Sem.OcpcsReport.CPM, 
                        Sem.OcpcsReport.OcpcStage, Sem.OcpcsReport.OcpcStageName, Sem.OcpcsReport.OcpcRemark, Sem.OcpcsReport.OcpcRemarkName, Sem.OcpcsReport.Type,
                        Sem.OcpcsReport.OcpcDataSourceName, Sem.OcpcsReport.OcpcDataSource, Sem.OcpcsReport.OcpcExtUrl
                        },
                    selectcmd).ExecuteNonQuery(GetDbIndex(auth));
        }

        /// <summary>
        /// Merges the PC and Mobile rows of the template report into device-0 rows per idea and
        /// day. It runs for any platform that ReportManager.IsSearch accepts, not for a single
        /// platform.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int StatisTemplateIdea(Auth auth, DateTime startDate, DateTime endDate)
        {
            // Which accounts pass depends on ReportManager.IsSearch; all others return 0 and no
            // statement runs.
            if (!ReportManager.IsSearch(auth.Plat)) return 0;

            var startDay = DateTimeHelper.GetDay(startDate);
            var endDay = DateTimeHelper.GetDay(endDate);

            // Here CPM multiplies the rounded cost sum by 1000 before dividing by display, while
            // the two OCPC methods divide first. With cost 250 and display 1000 both orders give
            // 250, but the order of operations is not the same across the three methods.
            var selectcmd = Sem.TemplateReport.Select(Column.ToValue(0),
                Sem.TemplateReport.IdeaId, Sem.TemplateReport.Year, Sem.TemplateReport.Month, Sem.TemplateReport.Day, Sem.TemplateReport.Week, 
                
                Sem.TemplateReport.Display.SUM(), Sem.TemplateReport.Click.SUM(), Sem.TemplateReport.Cost.SUM(), 
                Column.To(Column.ToRound(Sem.TemplateReport.Cost.SUM()) / Sem.TemplateReport.Click.SUM()),
                Column.To(Column.ToRound(Sem.TemplateReport.Click.SUM()) * Column.ToValue(100) / Sem.TemplateReport.Display.SUM()),
                Column.To(Column.ToRound(Sem.TemplateReport.Cost.SUM()) * Column.ToValue(1000) / Sem.TemplateReport.Display.SUM())
            );
            // Day bounds are inclusive, and only PC and Mobile rows are summed, so the device-0
            // rows this method inserts stay out of any later totals for the same days.
            selectcmd.WhereBuilder = (Sem.TemplateReport.Day >= startDay & Sem.TemplateReport.Day <= endDay & Sem.TemplateReport.Device == new Value[] { (int)EDevice.PC, (int)EDevice.Mobile });
            // The group holds IdeaId and Day, plus the calendar columns that are selected
            // unaggregated, giving one summary row per idea per day.
            selectcmd.Group = new GroupBy(Sem.TemplateReport.Day, Sem.TemplateReport.IdeaId, Sem.TemplateReport.Year, Sem.TemplateReport.Month, Sem.TemplateReport.Week);

            // The insert list follows the select by position: Device receives the constant 0, then
            // the idea and date keys, the three sums, and the three ratios. The count from
            // ExecuteNonQuery is passed back to the caller unchanged.
            return Sem.TemplateReport.InsertSelect(
                new SqlColumn[] {Sem.TemplateReport.Device, Sem.TemplateReport.IdeaId, Sem.TemplateReport.Year, Sem.TemplateReport.Month, Sem.TemplateReport.Day, Sem.TemplateReport.Week, 
                    Sem.TemplateReport.Display, Sem.TemplateReport.Click, Sem.TemplateReport.Cost, Sem.TemplateReport.CPC, Sem.TemplateReport.CTR, Sem.TemplateReport.CPM
                },
                selectcmd).ExecuteNonQuery(GetDbIndex(auth));
        }
    }
}
