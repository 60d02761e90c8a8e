/*
 * Copies hourly per-plan conversion and landing-page metrics into hourly plan and account report
 * tables, then adds all-device total rows to each, for search platforms only. The method runs four
 * INSERT ... SELECT statements in a fixed order. The first two read hourly plan rows left-joined
 * to three per-plan metric tables, write per-plan rows, and write per-account sums. The last two
 * read those freshly written rows back, sum devices 1 and 2 within the day range, and insert
 * device-0 totals into the same tables. The affected-row counts of all four statements are added
 * together and returned.
 */
namespace Prilarix.BllSEM
{
    using Prilarix.Data.V3;
    using Prilarix.Data.V3.SEM;
    using QuaveNor;
    using QuaveNor.SEM;
    using System;
    using System.Data;
    using System.Runtime.CompilerServices;
    using Prilarix.Common;

    public partial class DataMethods
    {
        /// <summary>
        /// The attribute stops the JIT from inlining this method, so it keeps its own stack frame.
        /// The method returns the combined count reported by the four ExecuteNonQuery calls, or 0
        /// when the platform check fails. startDate and endDate only bound the two total steps; the
        /// first two inserts have no day filter of their own. Steps three and four read rows
        /// written by steps one and two, so the order of the four statements must not change.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int StatisDatalinkPlanHour(Auth auth, DateTime startDate, DateTime endDate)
        {
            // Running total of affected rows. It stays 0 on the early return and otherwise
            // collects each statement's ExecuteNonQuery result in turn.
            int rows = 0;

            // 查询是否为搜索平台
            if (!ReportManager.IsSearch(auth.Plat))
            {
                // Non-search platforms exit here before any statement is built, so no table is
                // touched and the caller gets 0.
                return rows;
            }

            // Both bounds are converted with GetDay so they can be compared directly with the Day
            // column in the total steps. Both ends are inclusive: when startDate and endDate give
            // the same day value, only that one day is summed.
            int startDay = startDate.GetDay();
            // If endDay comes out smaller than startDay, the two total filters match no rows, and
            // those inserts add whatever ExecuteNonQuery reports for an empty select.
            int endDay = endDate.GetDay();

            // 插入计划数据
            Command cmdPlan = ReportTables.PlanReportHour.Select
            (
                ReportTables.PlanReportHour.Device,
                ReportTables.PlanReportHour.PlanId,
                ReportTables.PlanReportHour.Hour,
                ReportTables.PlanReportHour.Year,
                ReportTables.PlanReportHour.Month,
                ReportTables.PlanReportHour.Week,
                ReportTables.PlanReportHour.Day,
                ReportTables.ConvertReportPlanHourBase.Conv,
                ReportTables.ConvertCustomReportPlanHourBase.Dialogue,
                ReportTables.ConvertCustomReportPlanHourBase.Fleave,
                ReportTables.ConvertCustomReportPlanHourBase.Guest,
                ReportTables.ConvertCustomReportPlanHourBase.DeepConv,
                ReportTables.ConvertCustomReportPlanHourBase.InvalidConv,
                ReportTables.ConvertCustomReportPlanHourBase.KfConv1,
                ReportTables.ConvertCustomReportPlanHourBase.KfConv2,
                ReportTables.ConvertCustomReportPlanHourBase.KfConv3,
                ReportTables.ConvertCustomReportPlanHourBase.KfConv4,
                ReportTables.LandingPageReportPlanHourBase.ClickWx,
                ReportTables.LandingPageReportPlanHourBase.ClickBtnWx,
                ReportTables.LandingPageReportPlanHourBase.CopyWx,
                ReportTables.LandingPageReportPlanHourBase.OpenWx,
                ReportTables.LandingPageReportPlanHourBase.ScanWx,
                ReportTables.LandingPageReportPlanHourBase.Submit,
                ReportTables.LandingPageReportPlanHourBase.Phone,
                ReportTables.LandingPageReportPlanHourBase.Download,
                ReportTables.LandingPageReportPlanHourBase.Register,
                ReportTables.LandingPageReportPlanHourBase.Login,
                ReportTables.LandingPageReportPlanHourBase.DialogueZx,
                ReportTables.LandingPageReportPlanHourBase.Cart,
                ReportTables.LandingPageReportPlanHourBase.Order,
                ReportTables.LandingPageReportPlanHourBase.Payment,
                ReportTables.LandingPageReportPlanHourBase.Signup,
                ReportTables.LandingPageReportPlanHourBase.Activity,
                ReportTables.LandingPageReportPlanHourBase.TConv1,
                ReportTables.LandingPageReportPlanHourBase.TConv2,
                ReportTables.LandingPageReportPlanHourBase.TConv3
            );
            // LEFT JOIN keeps every hourly plan row even when this table has no row with the same
            // Device, Day, Hour and PlanId. The Conv column is then NULL for that plan hour
            // instead of the plan row being dropped.
            cmdPlan.LeftJoin
            (
                ReportTables.ConvertReportPlanHourBase,
                new ColumnPair(ReportTables.PlanReportHour.Device, ReportTables.ConvertReportPlanHourBase.Device),
                new ColumnPair(ReportTables.PlanReportHour.Day, ReportTables.ConvertReportPlanHourBase.Day),
                new ColumnPair(ReportTables.PlanReportHour.Hour, ReportTables.ConvertReportPlanHourBase.Hour),
                new ColumnPair(ReportTables.PlanReportHour.PlanId, ReportTables.ConvertReportPlanHourBase.PlanId)
            );
            // Joined on the same four keys as the first table, so each selected row lines up one
            // plan, device, day and hour across all three metric sources. A plan hour with no
            // custom conversion row still survives, with NULL in these nine metrics.
            cmdPlan.LeftJoin
            (
                ReportTables.ConvertCustomReportPlanHourBase,
                new ColumnPair(ReportTables.PlanReportHour.Device, ReportTables.ConvertCustomReportPlanHourBase.Device),
                new ColumnPair(ReportTables.PlanReportHour.Day, ReportTables.ConvertCustomReportPlanHourBase.Day),
                new ColumnPair(ReportTables.PlanReportHour.Hour, ReportTables.ConvertCustomReportPlanHourBase.Hour),
                new ColumnPair(ReportTables.PlanReportHour.PlanId, ReportTables.ConvertCustomReportPlanHourBase.PlanId)
            );
            // Third join on the same key set, supplying the landing-page metrics. All three joins
            // must keep identical key columns; dropping one, such as Hour, would pair a plan hour
            // with every hour's metrics and multiply the rows.
            cmdPlan.LeftJoin
            (
                ReportTables.LandingPageReportPlanHourBase,
                new ColumnPair(ReportTables.PlanReportHour.Device, ReportTables.LandingPageReportPlanHourBase.Device),
                new ColumnPair(ReportTables.PlanReportHour.Day, ReportTables.LandingPageReportPlanHourBase.Day),
                new ColumnPair(ReportTables.PlanReportHour.Hour, ReportTables.LandingPageReportPlanHourBase.Hour),
                new ColumnPair(ReportTables.PlanReportHour.PlanId, ReportTables.LandingPageReportPlanHourBase.PlanId)
            );
            // Columns are matched by position, not by name. The n-th selected column of cmdPlan
            // fills the n-th column listed here, so Device goes to Device, PlanId to PlanId, and
            // Conv, the eighth item, goes to Conv. Any metric added or removed must be changed at
            // the same position in both lists, or values land in the wrong column without an
            // error.
            rows += ReportTables.ConvertReportPlanHour.InsertSelect
            (
                ReportTables.ConvertReportPlanHour.Device,
                ReportTables.ConvertReportPlanHour.PlanId,
                ReportTables.ConvertReportPlanHour.Hour,
                ReportTables.ConvertReportPlanHour.Year,
                ReportTables.ConvertReportPlanHour.Month,
                ReportTables.ConvertReportPlanHour.Week,
                ReportTables.ConvertReportPlanHour.Day,
                ReportTables.ConvertReportPlanHour.Conv,
                ReportTables.ConvertReportPlanHour.Dialogue,
                ReportTables.ConvertReportPlanHour.Fleave,
                ReportTables.ConvertReportPlanHour.Guest,
                ReportTables.ConvertReportPlanHour.DeepConv,
                ReportTables.ConvertReportPlanHour.InvalidConv,
                ReportTables.ConvertReportPlanHour.KfConv1,
                ReportTables.ConvertReportPlanHour.KfConv2,
                ReportTables.ConvertReportPlanHour.KfConv3,
                ReportTables.ConvertReportPlanHour.KfConv4,
                ReportTables.ConvertReportPlanHour.ClickWx,
                ReportTables.ConvertReportPlanHour.ClickBtnWx,
                ReportTables.ConvertReportPlanHour.CopyWx,
                ReportTables.ConvertReportPlanHour.OpenWx,
                ReportTables.ConvertReportPlanHour.ScanWx,
                ReportTables.ConvertReportPlanHour.Submit,
                ReportTables.ConvertReportPlanHour.Phone,
                ReportTables.ConvertReportPlanHour.Download,
                ReportTables.ConvertReportPlanHour.Register,
                ReportTables.ConvertReportPlanHour.Login,
                ReportTables.ConvertReportPlanHour.DialogueZx,
                ReportTables.ConvertReportPlanHour.Cart,
                ReportTables.ConvertReportPlanHour.Order,
                ReportTables.ConvertReportPlanHour.Payment,
                ReportTables.ConvertReportPlanHour.Signup,
                ReportTables.ConvertReportPlanHour.Activity,
                ReportTables.ConvertReportPlanHour.TConv1,
                ReportTables.ConvertReportPlanHour.TConv2,
                ReportTables.ConvertReportPlanHour.TConv3,
                cmdPlan
            ).ExecuteNonQuery
            (
                GetDbIndex(auth)
            );

            // 插入账户数据
            Command cmdAccount = ReportTables.PlanReportHour.Select
            (
                ReportTables.PlanReportHour.Device,
                Column.ToValue((Value)auth.AccountId),
                ReportTables.PlanReportHour.Hour,
                ReportTables.PlanReportHour.Year,
                ReportTables.PlanReportHour.Month,
                ReportTables.PlanReportHour.Week,
                ReportTables.PlanReportHour.Day,
                ReportTables.ConvertReportPlanHourBase.Conv.SUM(),
                ReportTables.ConvertCustomReportPlanHourBase.Dialogue.SUM(),
                ReportTables.ConvertCustomReportPlanHourBase.Fleave.SUM(),
                ReportTables.ConvertCustomReportPlanHourBase.Guest.SUM(),
                ReportTables.ConvertCustomReportPlanHourBase.DeepConv.SUM(),
                ReportTables.ConvertCustomReportPlanHourBase.InvalidConv.SUM(),
                ReportTables.ConvertCustomReportPlanHourBase.KfConv1.SUM(),
                ReportTables.ConvertCustomReportPlanHourBase.KfConv2.SUM(),
                ReportTables.ConvertCustomReportPlanHourBase.KfConv3.SUM(),
                ReportTables.ConvertCustomReportPlanHourBase.KfConv4.SUM(),
                ReportTables.LandingPageReportPlanHourBase.ClickWx.SUM(),
                ReportTables.LandingPageReportPlanHourBase.ClickBtnWx.SUM(),
                ReportTables.LandingPageReportPlanHourBase.CopyWx.SUM(),
                ReportTables.LandingPageReportPlanHourBase.OpenWx.SUM(),
                ReportTables.LandingPageReportPlanHourBase.ScanWx.SUM(),
                ReportTables.LandingPageReportPlanHourBase.Submit.SUM(),
                ReportTables.LandingPageReportPlanHourBase.Phone.SUM(),
                ReportTables.LandingPageReportPlanHourBase.Download.SUM(),
                ReportTables.LandingPageReportPlanHourBase.Register.SUM(),
                ReportTables.LandingPageReportPlanHourBase.Login.SUM(),
                ReportTables.LandingPageReportPlanHourBase.DialogueZx.SUM(),
                ReportTables.LandingPageReportPlanHourBase.Cart.SUM(),
                ReportTables.LandingPageReportPlanHourBase.Order.SUM(),
                ReportTables.LandingPageReportPlanHourBase.Payment.SUM(),
                ReportTables.LandingPageReportPlanHourBase.Signup.SUM(),
                ReportTables.LandingPageReportPlanHourBase.Activity.SUM(),
                ReportTables.LandingPageReportPlanHourBase.TConv1.SUM(),
                ReportTables.LandingPageReportPlanHourBase.TConv2.SUM(),
                ReportTables.LandingPageReportPlanHourBase.TConv3.SUM()
            );
            // Same LEFT JOIN as in the plan step. Here the rows it yields are collapsed by the
            // GroupBy below rather than copied one by one.
            cmdAccount.LeftJoin
            (
                ReportTables.ConvertReportPlanHourBase,
                new ColumnPair(ReportTables.PlanReportHour.Device, ReportTables.ConvertReportPlanHourBase.Device),
                new ColumnPair(ReportTables.PlanReportHour.Day, ReportTables.ConvertReportPlanHourBase.Day),
                new ColumnPair(ReportTables.PlanReportHour.Hour, ReportTables.ConvertReportPlanHourBase.Hour),
                new ColumnPair(ReportTables.PlanReportHour.PlanId, ReportTables.ConvertReportPlanHourBase.PlanId)
            );
            // The custom conversion metrics are joined per plan before grouping, so the SUM in the
            // select adds each plan's own values into the account total.
            cmdAccount.LeftJoin
            (
                ReportTables.ConvertCustomReportPlanHourBase,
                new ColumnPair(ReportTables.PlanReportHour.Device, ReportTables.ConvertCustomReportPlanHourBase.Device),
                new ColumnPair(ReportTables.PlanReportHour.Day, ReportTables.ConvertCustomReportPlanHourBase.Day),
                new ColumnPair(ReportTables.PlanReportHour.Hour, ReportTables.ConvertCustomReportPlanHourBase.Hour),
                new ColumnPair(ReportTables.PlanReportHour.PlanId, ReportTables.ConvertCustomReportPlanHourBase.PlanId)
            );
            // Landing-page metrics are joined the same way. The key set must match the two joins
            // above for the per-plan sums to stay consistent across the three sources.
            cmdAccount.LeftJoin
            (
                ReportTables.LandingPageReportPlanHourBase,
                new ColumnPair(ReportTables.PlanReportHour.Device, ReportTables.LandingPageReportPlanHourBase.Device),
                new ColumnPair(ReportTables.PlanReportHour.Day, ReportTables.LandingPageReportPlanHourBase.Day),
                new ColumnPair(ReportTables.PlanReportHour.Hour, ReportTables.LandingPageReportPlanHourBase.Hour),
                new ColumnPair(ReportTables.PlanReportHour.PlanId, ReportTables.LandingPageReportPlanHourBase.PlanId)
            );
            // One output row per Device, Day and Hour, summing every plan in that slot. AccountId
            // is a constant taken from auth.AccountId rather than a column, so all rows are
            // credited to the caller's account. Example: plans 7 and 9 on device 1, hour 10, with
            // Conv 3 and 4, give one account row with Conv 7.
            cmdAccount.Group
                = new GroupBy
                (
                    ReportTables.PlanReportHour.Device,
                    ReportTables.PlanReportHour.Day,
                    ReportTables.PlanReportHour.Hour
                );
            // Same positional mapping as the plan insert. The second selected item, the
            // auth.AccountId constant, fills AccountId, and the SUM columns fill the metric
            // columns in the order listed.
            rows += ReportTables.ConvertReportAccountHour.InsertSelect
            (
                ReportTables.ConvertReportAccountHour.Device,
                ReportTables.ConvertReportAccountHour.AccountId,
                ReportTables.ConvertReportAccountHour.Hour,
                ReportTables.ConvertReportAccountHour.Year,
                ReportTables.ConvertReportAccountHour.Month,
                ReportTables.ConvertReportAccountHour.Week,
                ReportTables.ConvertReportAccountHour.Day,
                ReportTables.ConvertReportAccountHour.Conv,
                ReportTables.ConvertReportAccountHour.Dialogue,
                ReportTables.ConvertReportAccountHour.Fleave,
                ReportTables.ConvertReportAccountHour.Guest,
                ReportTables.ConvertReportAccountHour.DeepConv,
                ReportTables.ConvertReportAccountHour.InvalidConv,
                ReportTables.ConvertReportAccountHour.KfConv1,
                ReportTables.ConvertReportAccountHour.KfConv2,
                ReportTables.ConvertReportAccountHour.KfConv3,
                ReportTables.ConvertReportAccountHour.KfConv4,
                ReportTables.ConvertReportAccountHour.ClickWx,
                ReportTables.ConvertReportAccountHour.ClickBtnWx,
                ReportTables.ConvertReportAccountHour.CopyWx,
                ReportTables.ConvertReportAccountHour.OpenWx,
                ReportTables.ConvertReportAccountHour.ScanWx,
                ReportTables.ConvertReportAccountHour.Submit,
                ReportTables.ConvertReportAccountHour.Phone,
                ReportTables.ConvertReportAccountHour.Download,
                ReportTables.ConvertReportAccountHour.Register,
                ReportTables.ConvertReportAccountHour.Login,
                ReportTables.ConvertReportAccountHour.DialogueZx,
                ReportTables.ConvertReportAccountHour.Cart,
                ReportTables.ConvertReportAccountHour.Order,
                ReportTables.ConvertReportAccountHour.Payment,
                ReportTables.ConvertReportAccountHour.Signup,
                ReportTables.ConvertReportAccountHour.Activity,
                ReportTables.ConvertReportAccountHour.TConv1,
                ReportTables.ConvertReportAccountHour.TConv2,
                ReportTables.ConvertReportAccountHour.TConv3,
                cmdAccount
            ).ExecuteNonQuery
            (
                GetDbIndex(auth)
            );

            // 汇总计划全部设备数据
            Command cmdPlanTotal = ReportTables.ConvertReportPlanHour.Select
            (
                Column.ToValue((Value)0),
                ReportTables.ConvertReportPlanHour.PlanId,
                ReportTables.ConvertReportPlanHour.Hour,
                ReportTables.ConvertReportPlanHour.Year,
                ReportTables.ConvertReportPlanHour.Month,
                ReportTables.ConvertReportPlanHour.Week,
                ReportTables.ConvertReportPlanHour.Day,
                ReportTables.ConvertReportPlanHour.Conv.SUM(),
                ReportTables.ConvertReportPlanHour.Dialogue.SUM(),
                ReportTables.ConvertReportPlanHour.Fleave.SUM(),
                ReportTables.ConvertReportPlanHour.Guest.SUM(),
                ReportTables.ConvertReportPlanHour.DeepConv.SUM(),
                ReportTables.ConvertReportPlanHour.InvalidConv.SUM(),
                ReportTables.ConvertReportPlanHour.KfConv1.SUM(),
                ReportTables.ConvertReportPlanHour.KfConv2.SUM(),
                ReportTables.ConvertReportPlanHour.KfConv3.SUM(),
                ReportTables.ConvertReportPlanHour.KfConv4.SUM(),
                ReportTables.ConvertReportPlanHour.KfConv5.SUM(),
                ReportTables.ConvertReportPlanHour.KfConv6.SUM(),
                ReportTables.ConvertReportPlanHour.ClickWx.SUM(),
                ReportTables.ConvertReportPlanHour.ClickBtnWx.SUM(),
                ReportTables.ConvertReportPlanHour.CopyWx.SUM(),
                ReportTables.ConvertReportPlanHour.OpenWx.SUM(),
                ReportTables.ConvertReportPlanHour.ScanWx.SUM(),
                ReportTables.ConvertReportPlanHour.Submit.SUM(),
                ReportTables.ConvertReportPlanHour.Phone.SUM(),
                ReportTables.ConvertReportPlanHour.Download.SUM(),
                ReportTables.ConvertReportPlanHour.Register.SUM(),
                ReportTables.ConvertReportPlanHour.Login.SUM(),
                ReportTables.ConvertReportPlanHour.DialogueZx.SUM(),
                ReportTables.ConvertReportPlanHour.Cart.SUM(),
                ReportTables.ConvertReportPlanHour.Order.SUM(),
                ReportTables.ConvertReportPlanHour.Payment.SUM(),
                ReportTables.ConvertReportPlanHour.Signup.SUM(),
                ReportTables.ConvertReportPlanHour.Activity.SUM(),
                ReportTables.ConvertReportPlanHour.TConv1.SUM(),
                ReportTables.ConvertReportPlanHour.TConv2.SUM(),
                ReportTables.ConvertReportPlanHour.TConv3.SUM()
            );
            // Only Device values 1 and 2 inside the inclusive day range are summed. The device-0
            // totals this step writes into the same table therefore never feed back into a later
            // sum, and rows with any other Device value are left out.
            cmdPlanTotal.WhereBuilder
                = ReportTables.ConvertReportPlanHour.Day >= (Value)startDay &
                  ReportTables.ConvertReportPlanHour.Day <= (Value)endDay &
                  ReportTables.ConvertReportPlanHour.Device == new Value[] { (Value)1, (Value)2 };
            // Grouping drops Device, so the per-device rows for one plan hour merge into one.
            // Example: plan 7, hour 10, Conv 3 on device 1 and 5 on device 2 becomes a single row
            // with Device 0 and Conv 8. Year, Month and Week are grouped too, so they must be the
            // same on every row of a plan, day and hour, or the group splits.
            cmdPlanTotal.Group
                = new GroupBy
                (
                    ReportTables.ConvertReportPlanHour.Hour,
                    ReportTables.ConvertReportPlanHour.Day,
                    ReportTables.ConvertReportPlanHour.PlanId,
                    ReportTables.ConvertReportPlanHour.Year,
                    ReportTables.ConvertReportPlanHour.Month,
                    ReportTables.ConvertReportPlanHour.Week
                );
            // Source and target are the same table, so the inserted device-0 rows sit beside the
            // per-device rows from the first step. The list includes KfConv5 and KfConv6, which
            // the first step does not write, and their positions match those in cmdPlanTotal's
            // select.
            rows += ReportTables.ConvertReportPlanHour.InsertSelect
            (
                ReportTables.ConvertReportPlanHour.Device,
                ReportTables.ConvertReportPlanHour.PlanId,
                ReportTables.ConvertReportPlanHour.Hour,
                ReportTables.ConvertReportPlanHour.Year,
                ReportTables.ConvertReportPlanHour.Month,
                ReportTables.ConvertReportPlanHour.Week,
                ReportTables.ConvertReportPlanHour.Day,
                ReportTables.ConvertReportPlanHour.Conv,
                ReportTables.ConvertReportPlanHour.Dialogue,
                ReportTables.ConvertReportPlanHour.Fleave,
                ReportTables.ConvertReportPlanHour.Guest,
                ReportTables.ConvertReportPlanHour.DeepConv,
                ReportTables.ConvertReportPlanHour.InvalidConv,
                ReportTables.ConvertReportPlanHour.KfConv1,
                ReportTables.ConvertReportPlanHour.KfConv2,
                ReportTables.ConvertReportPlanHour.KfConv3,
                ReportTables.ConvertReportPlanHour.KfConv4,
                ReportTables.ConvertReportPlanHour.KfConv5,
                ReportTables.ConvertReportPlanHour.KfConv6,
                ReportTables.ConvertReportPlanHour.ClickWx,
                ReportTables.ConvertReportPlanHour.ClickBtnWx,
                ReportTables.ConvertReportPlanHour.CopyWx,
                ReportTables.ConvertReportPlanHour.OpenWx,
                ReportTables.ConvertReportPlanHour.ScanWx,
                ReportTables.ConvertReportPlanHour.Submit,
                ReportTables.ConvertReportPlanHour.Phone,
                ReportTables.ConvertReportPlanHour.Download,
                ReportTables.ConvertReportPlanHour.Register,
                ReportTables.ConvertReportPlanHour.Login,
                ReportTables.ConvertReportPlanHour.DialogueZx,
                ReportTables.ConvertReportPlanHour.Cart,
                ReportTables.ConvertReportPlanHour.Order,
                ReportTables.ConvertReportPlanHour.Payment,
                ReportTables.ConvertReportPlanHour.Signup,
                ReportTables.ConvertReportPlanHour.Activity,
                ReportTables.ConvertReportPlanHour.TConv1,
                ReportTables.ConvertReportPlanHour.TConv2,
                ReportTables.ConvertReportPlanHour.TConv3,
                cmdPlanTotal
            ).ExecuteNonQuery
            (
                GetDbIndex(auth)
            );

            // 汇总账户全部设备数据
            Command cmdAccountTotal = ReportTables.ConvertReportAccountHour.Select
            (
                Column.ToValue((Value)0),
                ReportTables.ConvertReportAccountHour.AccountId,
                ReportTables.ConvertReportAccountHour.Hour,
                ReportTables.ConvertReportAccountHour.Year,
                ReportTables.ConvertReportAccountHour.Month,
                ReportTables.ConvertReportAccountHour.Week,
                ReportTables.ConvertReportAccountHour.Day,
                ReportTables.ConvertReportAccountHour.Conv.SUM(),
                ReportTables.ConvertReportAccountHour.Dialogue.SUM(),
                ReportTables.ConvertReportAccountHour.Fleave.SUM(),
                ReportTables.ConvertReportAccountHour.Guest.SUM(),
                ReportTables.ConvertReportAccountHour.DeepConv.SUM(),
                ReportTables.ConvertReportAccountHour.InvalidConv.SUM(),
                ReportTables.ConvertReportAccountHour.KfConv1.SUM(),
                ReportTables.ConvertReportAccountHour.KfConv2.SUM(),
                ReportTables.ConvertReportAccountHour.KfConv3.SUM(),
                ReportTables.ConvertReportAccountHour.KfConv4.SUM(),
                ReportTables.ConvertReportAccountHour.KfConv5.SUM(),
                ReportTables.ConvertReportAccountHour.KfConv6.SUM(),
                ReportTables.ConvertReportAccountHour.ClickWx.SUM(),
                ReportTables.ConvertReportAccountHour.ClickBtnWx.SUM(),
                ReportTables.ConvertReportAccountHour.CopyWx.SUM(),
                ReportTables.ConvertReportAccountHour.OpenWx.SUM(),
                ReportTables.ConvertReportAccountHour.ScanWx.SUM(),
                ReportTables.ConvertReportAccountHour.Submit.SUM(),
                ReportTables.ConvertReportAccountHour.Phone.SUM(),
                ReportTables.ConvertReportAccountHour.Download.SUM(),
                ReportTables.ConvertReportAccountHour.Register.SUM(),
                ReportTables.ConvertReportAccountHour.Login.SUM(),
                ReportTables.ConvertReportAccountHour.DialogueZx.SUM(),
                ReportTables.ConvertReportAccountHour.Cart.SUM(),
                ReportTables.ConvertReportAccountHour.Order.SUM(),
                ReportTables.ConvertReportAccountHour.Payment.SUM(),
                ReportTables.ConvertReportAccountHour.Signup.SUM(),
                ReportTables.ConvertReportAccountHour.Activity.SUM(),
                ReportTables.ConvertReportAccountHour.TConv1.SUM(),
                ReportTables.ConvertReportAccountHour.TConv2.SUM(),
                ReportTables.ConvertReportAccountHour.TConv3.SUM()
            );
            // Same day range and Device filter as the plan total, applied to the account table.
            // Rows written by the account step with Device 1 or 2 are summed, and existing
            // device-0 rows are skipped.
            cmdAccountTotal.WhereBuilder
                = ReportTables.ConvertReportAccountHour.Day >= (Value)startDay &
                  ReportTables.ConvertReportAccountHour.Day <= (Value)endDay &
                  ReportTables.ConvertReportAccountHour.Device == new Value[] { (Value)1, (Value)2 };
            // Grouping by AccountId instead of PlanId merges the device rows of each account hour.
            // Example: Submit 2 on device 1 and 6 on device 2 becomes one device-0 row with Submit
            // 8.
            cmdAccountTotal.Group
                = new GroupBy
                (
                    ReportTables.ConvertReportAccountHour.Hour,
                    ReportTables.ConvertReportAccountHour.Day,
                    ReportTables.ConvertReportAccountHour.AccountId,
                    ReportTables.ConvertReportAccountHour.Year,
                    ReportTables.ConvertReportAccountHour.Month,
                    ReportTables.ConvertReportAccountHour.Week
                );
            // Last statement. Its count joins the three before it in rows, and like the plan total
            // it writes back into the table it reads, with columns again matched by position.
            rows += ReportTables.ConvertReportAccountHour.InsertSelect
            (
                ReportTables.ConvertReportAccountHour.Device,
                ReportTables.ConvertReportAccountHour.AccountId,
                ReportTables.ConvertReportAccountHour.Hour,
                ReportTables.ConvertReportAccountHour.Year,
                ReportTables.ConvertReportAccountHour.Month,
                ReportTables.ConvertReportAccountHour.Week,
                ReportTables.ConvertReportAccountHour.Day,
                ReportTables.ConvertReportAccountHour.Conv,
                ReportTables.ConvertReportAccountHour.Dialogue,
                ReportTables.ConvertReportAccountHour.Fleave,
                ReportTables.ConvertReportAccountHour.Guest,
                ReportTables.ConvertReportAccountHour.DeepConv,
                ReportTables.ConvertReportAccountHour.InvalidConv,
                ReportTables.ConvertReportAccountHour.KfConv1,
                ReportTables.ConvertReportAccountHour.KfConv2,
                ReportTables.ConvertReportAccountHour.KfConv3,
                ReportTables.ConvertReportAccountHour.KfConv4,
                ReportTables.ConvertReportAccountHour.KfConv5,
                ReportTables.ConvertReportAccountHour.KfConv6,
                ReportTables.ConvertReportAccountHour.ClickWx,
                ReportTables.ConvertReportAccountHour.ClickBtnWx,
                ReportTables.ConvertReportAccountHour.CopyWx,
                ReportTables.ConvertReportAccountHour.OpenWx,
                ReportTables.ConvertReportAccountHour.ScanWx,
                ReportTables.ConvertReportAccountHour.Submit,
                ReportTables.ConvertReportAccountHour.Phone,
                ReportTables.ConvertReportAccountHour.Download,
                ReportTables.ConvertReportAccountHour.Register,
                ReportTables.ConvertReportAccountHour.Login,
                ReportTables.ConvertReportAccountHour.DialogueZx,
                ReportTables.ConvertReportAccountHour.Cart,
                ReportTables.ConvertReportAccountHour.Order,
                ReportTables.ConvertReportAccountHour.Payment,
                ReportTables.ConvertReportAccountHour.Signup,
                ReportTables.ConvertReportAccountHour.Activity,
                ReportTables.ConvertReportAccountHour.TConv1,
                ReportTables.ConvertReportAccountHour.TConv2,
                ReportTables.ConvertReportAccountHour.TConv3,
                cmdAccountTotal
            ).ExecuteNonQuery
            (
                GetDbIndex(auth)
            );

            // The sum of the four counts, so it may include rows from every table written.
            return rows;
        }
    }
}
