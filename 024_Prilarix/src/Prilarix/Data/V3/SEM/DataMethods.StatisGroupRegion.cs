/*
 * Builds regional report rollups inside the database with a chain of INSERT ... SELECT statements
 * over one day range. Group city rows for devices 1 and 2 are first summed into device 0 rows in
 * the same group city table, and the group city rows are then summed per province. For the Baidu
 * platform only, group city rows are also rolled up to plan and account level by city, and each of
 * those city tables is then rolled up by province. Each later step reads rows written by an
 * earlier one, so the statements must keep their order, and the method returns the total of the
 * affected-row counts.
 */
using Prilarix.Common;
using QuaveNor;
using QuaveNor.SEM;
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using EPlatform = Prilarix.Common.EPlatform;

namespace Prilarix.Data.V3.SEM
{
    public partial class DataMethods
    {
        /// <summary>
        /// The attribute stops the JIT from inlining this method, so it always runs as its own
        /// stack frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int StatisGroupRegion(Auth auth, DateTime startDate, DateTime endDate)
        {
            // Platforms that ReportManager does not treat as search return 0 before any statement
            // runs, so nothing is written.
            if (!ReportManager.IsSearch(auth.Plat)) return 0;
            
            // Both day values are used as inclusive bounds on the Day column in every statement.
            // If startDate falls after endDate, no rows match, each insert adds nothing and the
            // result is 0.
            int from = DateTimeHelper.GetDay(startDate);
            int to = DateTimeHelper.GetDay(endDate);

            // The constant 0 sits first because InsertSelect maps columns by position, so it lands
            // in Device and marks the row as the combined-device total. CPC, CTR and CPM are
            // worked out from the summed values, not by averaging stored ratios. For example, cost
            // 12.5, clicks 5 and displays 200 give CPC 12.5 / 5 = 2.5, CTR 5 * 100 / 200 = 2.5 and
            // CPM 12.5 / 200 * 1000 = 62.5.
            var cmd = Sem.GroupReportCityRegion.Select(
                Column.ToValue(0),
                Sem.GroupReportCityRegion.GroupId,
                Sem.GroupReportCityRegion.Year,
                Sem.GroupReportCityRegion.Month,
                Sem.GroupReportCityRegion.Day,
                Sem.GroupReportCityRegion.Week,
                Sem.GroupReportCityRegion.Prov,
                Sem.GroupReportCityRegion.City,
                Sem.GroupReportCityRegion.Display.SUM(),
                Sem.GroupReportCityRegion.Click.SUM(),
                Sem.GroupReportCityRegion.Cost.SUM(),
                Column.To(Column.ToRound(Sem.GroupReportCityRegion.Cost.SUM()) / Sem.GroupReportCityRegion.Click.SUM()),
                Column.To(Column.ToRound(Sem.GroupReportCityRegion.Click.SUM()) * Column.ToValue(100) / Sem.GroupReportCityRegion.Display.SUM()),
                Column.To(Column.ToRound(Sem.GroupReportCityRegion.Cost.SUM()) / Sem.GroupReportCityRegion.Display.SUM() * Column.ToValue(1000))
                );
            // Only device 1 and 2 rows are read, so device 0 rows already in the table are not
            // summed into the new totals.
            cmd.WhereBuilder = Sem.GroupReportCityRegion.Day >= from & Sem.GroupReportCityRegion.Day <= to
                & Sem.GroupReportCityRegion.Device == new Value[] { 1, 2 };
            // Grouping by day, group and city merges the two devices into one row per day, group
            // and city.
            cmd.Group = new GroupBy(Sem.GroupReportCityRegion.Day, Sem.GroupReportCityRegion.GroupId, Sem.GroupReportCityRegion.City);
            // The target is the same table the select reads from. The result r starts from this
            // insert's affected-row count, and every statement runs against the database chosen by
            // GetDbIndex(auth).
            int r = Sem.GroupReportCityRegion
                .InsertSelect(
                Sem.GroupReportCityRegion.Device,
                Sem.GroupReportCityRegion.GroupId,
                Sem.GroupReportCityRegion.Year,
                Sem.GroupReportCityRegion.Month,
                Sem.GroupReportCityRegion.Day,
                Sem.GroupReportCityRegion.Week,
                Sem.GroupReportCityRegion.Prov,
                Sem.GroupReportCityRegion.City,
                Sem.GroupReportCityRegion.Display,
                Sem.GroupReportCityRegion.Click,
                Sem.GroupReportCityRegion.Cost,
                Sem.GroupReportCityRegion.CPC,
                Sem.GroupReportCityRegion.CTR,
                Sem.GroupReportCityRegion.CPM,
                cmd)
                .ExecuteNonQuery(GetDbIndex(auth));

            // The province rollup reads the group city table with no device filter, so it also
            // picks up the device 0 rows written just above. It must run after that insert, or the
            // province table would get no combined-device totals.
            cmd = Sem.GroupReportCityRegion.Select(
                Sem.GroupReportCityRegion.Device,
                Sem.GroupReportCityRegion.GroupId,
                Sem.GroupReportCityRegion.Year,
                Sem.GroupReportCityRegion.Month,
                Sem.GroupReportCityRegion.Day,
                Sem.GroupReportCityRegion.Week,
                Sem.GroupReportCityRegion.Prov,
                Sem.GroupReportCityRegion.Display.SUM(),
                Sem.GroupReportCityRegion.Click.SUM(),
                Sem.GroupReportCityRegion.Cost.SUM(),
                Column.To(Column.ToRound(Sem.GroupReportCityRegion.Cost.SUM()) / Sem.GroupReportCityRegion.Click.SUM()),
                Column.To(Column.ToRound(Sem.GroupReportCityRegion.Click.SUM()) * Column.ToValue(100) / Sem.GroupReportCityRegion.Display.SUM()),
                Column.To(Column.ToRound(Sem.GroupReportCityRegion.Cost.SUM()) / Sem.GroupReportCityRegion.Display.SUM() * Column.ToValue(1000))
                );
            cmd.WhereBuilder = Sem.GroupReportCityRegion.Day >= from & Sem.GroupReportCityRegion.Day <= to;
            // Device stays in the grouping, so devices 1, 2 and 0 each get their own province row
            // per day and group, while City is summed away.
            cmd.Group = new GroupBy(Sem.GroupReportCityRegion.Device, Sem.GroupReportCityRegion.Day, Sem.GroupReportCityRegion.GroupId, Sem.GroupReportCityRegion.Prov);
            r += Sem.GroupReportProvRegion
                .InsertSelect(
                Sem.GroupReportProvRegion.Device,
                Sem.GroupReportProvRegion.GroupId,
                Sem.GroupReportProvRegion.Year,
                Sem.GroupReportProvRegion.Month,
                Sem.GroupReportProvRegion.Day,
                Sem.GroupReportProvRegion.Week,
                Sem.GroupReportProvRegion.Prov,
                Sem.GroupReportProvRegion.Display,
                Sem.GroupReportProvRegion.Click,
                Sem.GroupReportProvRegion.Cost,
                Sem.GroupReportProvRegion.CPC,
                Sem.GroupReportProvRegion.CTR,
                Sem.GroupReportProvRegion.CPM,
                cmd)
                .ExecuteNonQuery(GetDbIndex(auth));            
                                
            // The plan and account rollups below run only for Baidu; other search platforms stop
            // after the two group-level inserts and return their counts.
            if ((EPlatform)auth.Plat == EPlatform.Baidu)
            {
                // PlanId comes from GroupList through the join on GroupId. Group report rows with
                // no matching GroupList row are dropped by the inner join and do not count towards
                // any plan.
                cmd = Sem.GroupList.Select(
                    Sem.GroupList.PlanId,
                    Sem.GroupReportCityRegion.Device,
                    Sem.GroupReportCityRegion.Year,
                    Sem.GroupReportCityRegion.Month,
                    Sem.GroupReportCityRegion.Day,
                    Sem.GroupReportCityRegion.Week,
                    Sem.GroupReportCityRegion.Prov,
                    Sem.GroupReportCityRegion.City,
                    Sem.GroupReportCityRegion.Display.SUM(),
                    Sem.GroupReportCityRegion.Click.SUM(),
                    Sem.GroupReportCityRegion.Cost.SUM(),
                    Column.To(Column.ToRound(Sem.GroupReportCityRegion.Cost.SUM()) / Sem.GroupReportCityRegion.Click.SUM()),
                    Column.To(Column.ToRound(Sem.GroupReportCityRegion.Click.SUM()) * Column.ToValue(100) / Sem.GroupReportCityRegion.Display.SUM()),
                    Column.To(Column.ToRound(Sem.GroupReportCityRegion.Cost.SUM()) / Sem.GroupReportCityRegion.Display.SUM() * Column.ToValue(1000))
                    );
                cmd.WhereBuilder = Sem.GroupReportCityRegion.Day >= from & Sem.GroupReportCityRegion.Day <= to;
                cmd.InnerJoin(Sem.GroupList, Sem.GroupReportCityRegion, new ColumnPair(Sem.GroupList.GroupId, Sem.GroupReportCityRegion.GroupId));
                // Grouping by plan, device, day and city sums all of a plan's groups into one row,
                // including the device 0 rows made earlier.
                cmd.Group = new GroupBy(Sem.GroupList.PlanId, Sem.GroupReportCityRegion.Device, Sem.GroupReportCityRegion.Day, Sem.GroupReportCityRegion.City);

                r += Sem.PlanReportCityRegion
                    .InsertSelect(
                    Sem.PlanReportCityRegion.PlanId,
                    Sem.PlanReportCityRegion.Device,
                    Sem.PlanReportCityRegion.Year,
                    Sem.PlanReportCityRegion.Month,
                    Sem.PlanReportCityRegion.Day,
                    Sem.PlanReportCityRegion.Week,
                    Sem.PlanReportCityRegion.Prov,
                    Sem.PlanReportCityRegion.City,
                    Sem.PlanReportCityRegion.Display,
                    Sem.PlanReportCityRegion.Click,
                    Sem.PlanReportCityRegion.Cost,
                    Sem.PlanReportCityRegion.CPC,
                    Sem.PlanReportCityRegion.CTR,
                    Sem.PlanReportCityRegion.CPM,
                    cmd)
                    .ExecuteNonQuery(GetDbIndex(auth));
                
                // PlatId and AccountId are constants taken from auth, placed by position into the
                // first two insert columns. The filter limits only the day range, so every group
                // city row in that range in this database is summed under the caller's account id.
                cmd = Sem.GroupReportCityRegion.Select(
                    Column.ToValue((int)auth.Plat),
                    Column.ToValue(auth.AccountId),
                    Sem.GroupReportCityRegion.Device,
                    Sem.GroupReportCityRegion.Year,
                    Sem.GroupReportCityRegion.Month,
                    Sem.GroupReportCityRegion.Day,
                    Sem.GroupReportCityRegion.Week,
                    Sem.GroupReportCityRegion.Prov,
                    Sem.GroupReportCityRegion.City,
                    Sem.GroupReportCityRegion.Display.SUM(),
                    Sem.GroupReportCityRegion.Click.SUM(),
                    Sem.GroupReportCityRegion.Cost.SUM(),
                    Column.To(Column.ToRound(Sem.GroupReportCityRegion.Cost.SUM()) / Sem.GroupReportCityRegion.Click.SUM()),
                    Column.To(Column.ToRound(Sem.GroupReportCityRegion.Click.SUM()) * Column.ToValue(100) / Sem.GroupReportCityRegion.Display.SUM()),
                    Column.To(Column.ToRound(Sem.GroupReportCityRegion.Cost.SUM()) / Sem.GroupReportCityRegion.Display.SUM() * Column.ToValue(1000))
                    );
                cmd.WhereBuilder = Sem.GroupReportCityRegion.Day >= from & Sem.GroupReportCityRegion.Day <= to;
                // Grouping by device, day and city gives one account-level row per device, day and
                // city. Province is carried along unaggregated, as in the other city selects.
                cmd.Group = new GroupBy(Sem.GroupReportCityRegion.Device, Sem.GroupReportCityRegion.Day, Sem.GroupReportCityRegion.City);

                r += Sem.AccountReportCityRegion
                    .InsertSelect(
                    Sem.AccountReportCityRegion.PlatId,
                    Sem.AccountReportCityRegion.AccountId,
                    Sem.AccountReportCityRegion.Device,
                    Sem.AccountReportCityRegion.Year,
                    Sem.AccountReportCityRegion.Month,
                    Sem.AccountReportCityRegion.Day,
                    Sem.AccountReportCityRegion.Week,
                    Sem.AccountReportCityRegion.Prov,
                    Sem.AccountReportCityRegion.City,
                    Sem.AccountReportCityRegion.Display,
                    Sem.AccountReportCityRegion.Click,
                    Sem.AccountReportCityRegion.Cost,
                    Sem.AccountReportCityRegion.CPC,
                    Sem.AccountReportCityRegion.CTR,
                    Sem.AccountReportCityRegion.CPM,
                    cmd)
                    .ExecuteNonQuery(GetDbIndex(auth));

                // The plan province rollup reads PlanReportCityRegion, filled by the plan city
                // insert above, so it must stay after that insert. The select lists Device before
                // PlanId to match the insert's column order.
                cmd = Sem.PlanReportCityRegion.Select(
                    Sem.PlanReportCityRegion.Device,
                    Sem.PlanReportCityRegion.PlanId,
                    Sem.PlanReportCityRegion.Year,
                    Sem.PlanReportCityRegion.Month,
                    Sem.PlanReportCityRegion.Day,
                    Sem.PlanReportCityRegion.Week,
                    Sem.PlanReportCityRegion.Prov,
                    Sem.PlanReportCityRegion.Display.SUM(),
                    Sem.PlanReportCityRegion.Click.SUM(),
                    Sem.PlanReportCityRegion.Cost.SUM(),
                    Column.To(Column.ToRound(Sem.PlanReportCityRegion.Cost.SUM()) / Sem.PlanReportCityRegion.Click.SUM()),
                    Column.To(Column.ToRound(Sem.PlanReportCityRegion.Click.SUM()) * Column.ToValue(100) / Sem.PlanReportCityRegion.Display.SUM()),
                    Column.To(Column.ToRound(Sem.PlanReportCityRegion.Cost.SUM()) / Sem.PlanReportCityRegion.Display.SUM() * Column.ToValue(1000))
                    );
                cmd.WhereBuilder = Sem.PlanReportCityRegion.Day >= from & Sem.PlanReportCityRegion.Day <= to;
                // Grouping by device, day, plan and province gives one row per plan and province,
                // and City is summed away.
                cmd.Group = new GroupBy(Sem.PlanReportCityRegion.Device, Sem.PlanReportCityRegion.Day, Sem.PlanReportCityRegion.PlanId, Sem.PlanReportCityRegion.Prov);
                r += Sem.PlanReportProvRegion
                    .InsertSelect(
                    Sem.PlanReportProvRegion.Device,
                    Sem.PlanReportProvRegion.PlanId,
                    Sem.PlanReportProvRegion.Year,
                    Sem.PlanReportProvRegion.Month,
                    Sem.PlanReportProvRegion.Day,
                    Sem.PlanReportProvRegion.Week,
                    Sem.PlanReportProvRegion.Prov,
                    Sem.PlanReportProvRegion.Display,
                    Sem.PlanReportProvRegion.Click,
                    Sem.PlanReportProvRegion.Cost,
                    Sem.PlanReportProvRegion.CPC,
                    Sem.PlanReportProvRegion.CTR,
                    Sem.PlanReportProvRegion.CPM,
                    cmd)
                    .ExecuteNonQuery(GetDbIndex(auth));

                // The account province rollup reads AccountReportCityRegion, filled two steps
                // earlier, so it must stay after that insert. Because AccountId is in the
                // grouping, rows stored for different accounts in that table stay in separate
                // province rows.
                cmd = Sem.AccountReportCityRegion.Select(
                    Sem.AccountReportCityRegion.PlatId,
                    Sem.AccountReportCityRegion.Device,
                    Sem.AccountReportCityRegion.AccountId,
                    Sem.AccountReportCityRegion.Year,
                    Sem.AccountReportCityRegion.Month,
                    Sem.AccountReportCityRegion.Day,
                    Sem.AccountReportCityRegion.Week,
                    Sem.AccountReportCityRegion.Prov,
                    Sem.AccountReportCityRegion.Display.SUM(),
                    Sem.AccountReportCityRegion.Click.SUM(),
                    Sem.AccountReportCityRegion.Cost.SUM(),
                    Column.To(Column.ToRound(Sem.AccountReportCityRegion.Cost.SUM()) / Sem.AccountReportCityRegion.Click.SUM()),
                    Column.To(Column.ToRound(Sem.AccountReportCityRegion.Click.SUM()) * Column.ToValue(100) / Sem.AccountReportCityRegion.Display.SUM()),
                    Column.To(Column.ToRound(Sem.AccountReportCityRegion.Cost.SUM()) / Sem.AccountReportCityRegion.Display.SUM() * Column.ToValue(1000))
                    );
                cmd.WhereBuilder = Sem.AccountReportCityRegion.Day >= from & Sem.AccountReportCityRegion.Day <= to;
                cmd.Group = new GroupBy(Sem.AccountReportCityRegion.Device, Sem.AccountReportCityRegion.Day, Sem.AccountReportCityRegion.AccountId, Sem.AccountReportCityRegion.Prov);
                r += Sem.AccountReportProvRegion
                    .InsertSelect(
                    Sem.AccountReportProvRegion.PlatId,
                    Sem.AccountReportProvRegion.Device,
                    Sem.AccountReportProvRegion.AccountId,
                    Sem.AccountReportProvRegion.Year,
                    Sem.AccountReportProvRegion.Month,
                    Sem.AccountReportProvRegion.Day,
                    Sem.AccountReportProvRegion.Week,
                    Sem.AccountReportProvRegion.Prov,
                    Sem.AccountReportProvRegion.Display,
                    Sem.AccountReportProvRegion.Click,
                    Sem.AccountReportProvRegion.Cost,
                    Sem.AccountReportProvRegion.CPC,
                    Sem.AccountReportProvRegion.CTR,
                    Sem.AccountReportProvRegion.CPM,
                    cmd)
                    .ExecuteNonQuery(GetDbIndex(auth));                                   
            }
            // r is the sum of the counts returned by ExecuteNonQuery: two statements for non-Baidu
            // search platforms and six for Baidu.
            return r;
        }
    }
}
