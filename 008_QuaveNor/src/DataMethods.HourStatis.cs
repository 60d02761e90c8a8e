/*
 * Rolls SEM report tables up inside the database with insert-from-select statements, turning finer
 * rows into combined-device rows and coarser region levels. Each method returns 0 for a platform
 * that Account.IsSupportedPlatform rejects. Otherwise it turns the date range into inclusive day
 * numbers, picks the database with CreateDbIndex, and returns what ExecuteNonQuery reports, summed
 * across steps in the region method. That method runs a fixed chain in which each step reads rows
 * an earlier step wrote: group city rows, then group province rows, and for the Baidu_Group
 * platform value also plan and account city and province rows. The two hour methods only add the
 * device 0 roll-up to the account and plan hour tables.
 */
using Prilarix.Common;
using Prilarix.Data;
using Prilarix.Data.V3;
using log4net;
using System;
using System.Runtime.CompilerServices;

/* README
 *
 * 此类是平台统计的扩展函数
 * 为了跟随statis文件命名规范
 *
 * 出错则不会执行
 * 有返回
 * 
 * 创建时间：2021.01.11
 */


namespace QuaveNor
{
    /// <summary>
    /// 数据统计
    /// </summary>
    public partial class DataMethods : IDataMethods
    {
        /// <summary>
        /// 地域报表
        /// </summary>
        /// <param name="auth">授权</param>
        /// <param name="startDate">开始日期</param>
        /// <param name="endDate">结束日期</param>
        /// <returns>更新数量</returns>
        /// 创建时间:2021.01.26
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GroupRegionReport_StatisEvent(Auth auth, DateTime startDate, DateTime endDate)
        {
            // An unsupported platform ends the call before any query is built, so callers get 0
            // and no table is touched.
            if (!Account.IsSupportedPlatform((int)auth.Plat))
            {
                return 0;
            }

            // Both ends become day numbers from the same helper, and the filters below compare
            // with >= and <=, so the end day is included; a start after the end matches no rows.
            int startDay = DateTimeHelper.GetDay(startDate);
            int endDay = DateTimeHelper.GetDay(endDate);

            // The same dbIndex is passed to every Select and InsertSelect below, so all steps of
            // one call read and write the same database.
            var dbIndex = CreateDbIndex(auth);

            ParameterBuilder pBuilder = new ParameterBuilder();
            pBuilder.And(SEM.GroupReportRegion.Day >= startDay);
            pBuilder.And(SEM.GroupReportRegion.Day <= endDay);
            // Only device 1 and 2 rows feed this first step, so device 0 rows already in the table
            // are not summed back into the new totals.
            pBuilder.And(SEM.GroupReportRegion.Device == new Value[] { 1, 2 });

            // 表头
            var selectCmd = SEM.GroupReportRegion.Select(dbIndex, new Column[]
            {
                SEM.GroupReportRegion.Device.Value(0),
                SEM.GroupReportRegion.GroupId,
                SEM.GroupReportRegion.Year,
                SEM.GroupReportRegion.Month,
                SEM.GroupReportRegion.Day,
                SEM.GroupReportRegion.Week,
                SEM.GroupReportRegion.Prov,
                SEM.GroupReportRegion.City,
                SEM.GroupReportRegion.Display.Sum(),
                SEM.GroupReportRegion.Click.Sum(),
                SEM.GroupReportRegion.Cost.Sum(),
                SEM.GroupReportRegion.CPC.CustomFormat(),
                SEM.GroupReportRegion.CTR.CustomFormat(),
                SEM.GroupReportRegion.CPM.CustomFormat()
            }, pBuilder);
            // Rows are grouped by Day, GroupId and City only, with Device left out, so device 1
            // and 2 merge into one row per group, city and day. The select writes the constant 0
            // as Device for that row. Year, Month, Week and Prov are carried along without being
            // grouping keys.
            selectCmd.Group = new GroupBy(new Column[]
            {
                SEM.GroupReportRegion.Day,
                SEM.GroupReportRegion.GroupId,
                SEM.GroupReportRegion.City
            });

            // The totals go back into GroupReportRegion itself. InsertSelect matches the insert
            // column list to the select list by position, so the two lists must keep the same
            // order and length. Display, Click and Cost are sums, while CPC, CTR and CPM come from
            // CustomFormat rather than being summed.
            int result = SEM.GroupReportRegion.InsertSelect(dbIndex, new Column[]
            {
                SEM.GroupReportRegion.Device,
                SEM.GroupReportRegion.GroupId,
                SEM.GroupReportRegion.Year,
                SEM.GroupReportRegion.Month,
                SEM.GroupReportRegion.Day,
                SEM.GroupReportRegion.Week,
                SEM.GroupReportRegion.Prov,
                SEM.GroupReportRegion.City,
                SEM.GroupReportRegion.Display,
                SEM.GroupReportRegion.Click,
                SEM.GroupReportRegion.Cost,
                SEM.GroupReportRegion.CPC,
                SEM.GroupReportRegion.CTR,
                SEM.GroupReportRegion.CPM
            }, selectCmd).ExecuteNonQuery();

            // A fresh filter is needed because this one drops the device condition. The province
            // step then covers devices 0, 1 and 2, including the device 0 rows inserted just
            // above, so the order of these two inserts matters.
            pBuilder = new ParameterBuilder();
            pBuilder.And(SEM.GroupReportRegion.Day >= startDay);
            pBuilder.And(SEM.GroupReportRegion.Day <= endDay);
            // City is left out here, so the rows of all cities in a province are summed into one
            // row.
            selectCmd = SEM.GroupReportRegion.Select(dbIndex, new Column[]
            {
                SEM.GroupReportRegion.Device,
                SEM.GroupReportRegion.GroupId,
                SEM.GroupReportRegion.Year,
                SEM.GroupReportRegion.Month,
                SEM.GroupReportRegion.Day,
                SEM.GroupReportRegion.Week,
                SEM.GroupReportRegion.Prov,
                 SEM.GroupReportRegion.Display.Sum(),
                SEM.GroupReportRegion.Click.Sum(),
                SEM.GroupReportRegion.Cost.Sum(),
                SEM.GroupReportRegion.CPC.CustomFormat(),
                SEM.GroupReportRegion.CTR.CustomFormat(),
                SEM.GroupReportRegion.CPM.CustomFormat()
            }, pBuilder);
            // Device is a grouping key in this step, so each device value, 0 included, gets its
            // own province row per group and day.
            selectCmd.Group = new GroupBy(new Column[]
            {
                SEM.GroupReportRegion.Device,
                SEM.GroupReportRegion.Day,
                SEM.GroupReportRegion.GroupId,
                SEM.GroupReportRegion.Prov
            });
            // The count from the province insert is added to the count from the device 0 insert.
            result += SEM.GroupReportRegionProv.InsertSelect(dbIndex, new Column[]
            {
                SEM.GroupReportRegionProv.Device,
                SEM.GroupReportRegionProv.GroupId,
                SEM.GroupReportRegionProv.Year,
                SEM.GroupReportRegionProv.Month,
                SEM.GroupReportRegionProv.Day,
                SEM.GroupReportRegionProv.Week,
                SEM.GroupReportRegionProv.Prov,
                SEM.GroupReportRegionProv.Display,
                SEM.GroupReportRegionProv.Click,
                SEM.GroupReportRegionProv.Cost,
                SEM.GroupReportRegionProv.CPC,
                SEM.GroupReportRegionProv.CTR,
                SEM.GroupReportRegionProv.CPM
            }, selectCmd).ExecuteNonQuery();

            // Only the Baidu_Group platform value goes on to build plan and account tables from
            // the group rows; every other supported platform stops after the two group-level
            // steps.
            if ((Prilarix.Common.EPlatform)auth.Plat == Prilarix.Common.EPlatform.Baidu_Group)
            {
                // This select is issued on SEM.GroupList and puts GroupList.PlanId first, ahead of
                // GroupReportRegion columns. It reuses the day-range-only filter built for the
                // province step, so all devices are included.
                selectCmd = SEM.GroupList.Select(dbIndex, new Column[]
                {
                    SEM.GroupList.PlanId,
                    SEM.GroupReportRegion.Device,
                    SEM.GroupReportRegion.Year,
                    SEM.GroupReportRegion.Month,
                    SEM.GroupReportRegion.Day,
                    SEM.GroupReportRegion.Week,
                    SEM.GroupReportRegion.Prov,
                    SEM.GroupReportRegion.City,
                    SEM.GroupReportRegion.Display.Sum(),
                    SEM.GroupReportRegion.Click.Sum(),
                    SEM.GroupReportRegion.Cost.Sum(),
                    SEM.GroupReportRegion.CPC.CustomFormat(),
                    SEM.GroupReportRegion.CTR.CustomFormat(),
                    SEM.GroupReportRegion.CPM.CustomFormat()
                }, pBuilder);
                // Grouping by PlanId, Device, Day and City adds up every group under one plan into
                // a single row per device, city and day.
                selectCmd.Group = new GroupBy(new Column[]
                {
                    SEM.GroupList.PlanId,
                    SEM.GroupReportRegion.Device,
                    SEM.GroupReportRegion.Day,
                    SEM.GroupReportRegion.City
                });

                // The first select column, PlanId, lands in PlanReportRegion.PlanId, and the rest
                // line up by position as in the earlier inserts.
                result += SEM.PlanReportRegion.InsertSelect(dbIndex, new Column[]
                {
                    SEM.PlanReportRegion.PlanId,
                    SEM.PlanReportRegion.Device,
                    SEM.PlanReportRegion.Year,
                    SEM.PlanReportRegion.Month,
                    SEM.PlanReportRegion.Day,
                    SEM.PlanReportRegion.Week,
                    SEM.PlanReportRegion.Prov,
                    SEM.PlanReportRegion.City,
                    SEM.PlanReportRegion.Display,
                    SEM.PlanReportRegion.Click,
                    SEM.PlanReportRegion.Cost,
                    SEM.PlanReportRegion.CPC,
                    SEM.PlanReportRegion.CTR,
                    SEM.PlanReportRegion.CPM
                }, selectCmd).ExecuteNonQuery();

                // Both identifiers are constants here: the platform number is written in the
                // PlanId slot and auth.AccountId in the GroupId slot. Through positional mapping
                // they become PlatId and AccountId of AccountReportRegion, so every row of this
                // call is tagged with the caller's platform and account.
                selectCmd = SEM.GroupReportRegion.Select(dbIndex, new Column[]
                {
                    SEM.GroupList.PlanId.Value((int)auth.Plat),
                    SEM.GroupReportRegion.GroupId.Value(auth.AccountId),
                    SEM.GroupReportRegion.Device,
                    SEM.GroupReportRegion.Year,
                    SEM.GroupReportRegion.Month,
                    SEM.GroupReportRegion.Day,
                    SEM.GroupReportRegion.Week,
                    SEM.GroupReportRegion.Prov,
                    SEM.GroupReportRegion.City,
                    SEM.GroupReportRegion.Display.Sum(),
                    SEM.GroupReportRegion.Click.Sum(),
                    SEM.GroupReportRegion.Cost.Sum(),
                    SEM.GroupReportRegion.CPC.CustomFormat(),
                    SEM.GroupReportRegion.CTR.CustomFormat(),
                    SEM.GroupReportRegion.CPM.CustomFormat()
                }, pBuilder);
                // Neither group nor plan is a grouping key, so all groups in the database selected
                // by dbIndex merge into one account row per device, day and city.
                selectCmd.Group = new GroupBy(new Column[]
                {
                    SEM.GroupReportRegion.Device,
                    SEM.GroupReportRegion.Day,
                    SEM.GroupReportRegion.City
                });

                // Each resulting row is written under the auth account. For example, two groups
                // with 10 and 5 clicks on device 1 in one city and day give a single account row
                // with 15 clicks.
                result += SEM.AccountReportRegion.InsertSelect(dbIndex, new Column[]
                {
                    SEM.AccountReportRegion.PlatId,
                    SEM.AccountReportRegion.AccountId,
                    SEM.AccountReportRegion.Device,
                    SEM.AccountReportRegion.Year,
                    SEM.AccountReportRegion.Month,
                    SEM.AccountReportRegion.Day,
                    SEM.AccountReportRegion.Week,
                    SEM.AccountReportRegion.Prov,
                    SEM.AccountReportRegion.City,
                    SEM.AccountReportRegion.Display,
                    SEM.AccountReportRegion.Click,
                    SEM.AccountReportRegion.Cost,
                    SEM.AccountReportRegion.CPC,
                    SEM.AccountReportRegion.CTR,
                    SEM.AccountReportRegion.CPM
                }, selectCmd).ExecuteNonQuery();

                // The filter is rebuilt on PlanReportRegion columns because the next select reads
                // that table. That table was filled only a few steps earlier, so this step must
                // stay after the plan city insert.
                pBuilder = new ParameterBuilder();
                pBuilder.And(SEM.PlanReportRegion.Day >= startDay);
                pBuilder.And(SEM.PlanReportRegion.Day <= endDay);
                // City is not selected, so the plan city rows of one province add up into a single
                // plan province row.
                selectCmd = SEM.PlanReportRegion.Select(dbIndex, new Column[]
                {
                    SEM.PlanReportRegion.Device,
                    SEM.PlanReportRegion.PlanId,
                    SEM.PlanReportRegion.Year,
                    SEM.PlanReportRegion.Month,
                    SEM.PlanReportRegion.Day,
                    SEM.PlanReportRegion.Week,
                    SEM.PlanReportRegion.Prov,
                    SEM.PlanReportRegion.Display.Sum(),
                    SEM.PlanReportRegion.Click.Sum(),
                    SEM.PlanReportRegion.Cost.Sum(),
                    SEM.PlanReportRegion.CPC.CustomFormat(),
                    SEM.PlanReportRegion.CTR.CustomFormat(),
                    SEM.PlanReportRegion.CPM.CustomFormat()
                }, pBuilder);
                selectCmd.Group = new GroupBy(new Column[]
                {
                    SEM.PlanReportRegion.Device,
                    SEM.PlanReportRegion.Day,
                    SEM.PlanReportRegion.PlanId,
                    SEM.PlanReportRegion.Prov
                });
                // The grouping keys are Device, Day, PlanId and Prov. Device 0 plan rows, which
                // came from device 0 group rows, get province rows of their own.
                result += SEM.PlanReportRegionProv.InsertSelect(dbIndex, new Column[]
                {
                    SEM.PlanReportRegionProv.Device,
                    SEM.PlanReportRegionProv.PlanId,
                    SEM.PlanReportRegionProv.Year,
                    SEM.PlanReportRegionProv.Month,
                    SEM.PlanReportRegionProv.Day,
                    SEM.PlanReportRegionProv.Week,
                    SEM.PlanReportRegionProv.Prov,
                    SEM.PlanReportRegionProv.Display,
                    SEM.PlanReportRegionProv.Click,
                    SEM.PlanReportRegionProv.Cost,
                    SEM.PlanReportRegionProv.CPC,
                    SEM.PlanReportRegionProv.CTR,
                    SEM.PlanReportRegionProv.CPM
                }, selectCmd).ExecuteNonQuery();

                // Here the filter targets AccountReportRegion, which reads back the rows inserted
                // by the account city step above.
                pBuilder = new ParameterBuilder();
                pBuilder.And(SEM.AccountReportRegion.Day >= startDay);
                pBuilder.And(SEM.AccountReportRegion.Day <= endDay);
                // PlatId is carried along without being a grouping key. Within one call it is the
                // same constant for all account rows written above.
                selectCmd = SEM.AccountReportRegion.Select(dbIndex, new Column[]
                {
                    SEM.AccountReportRegion.PlatId,
                    SEM.AccountReportRegion.Device,
                    SEM.AccountReportRegion.AccountId,
                    SEM.AccountReportRegion.Year,
                    SEM.AccountReportRegion.Month,
                    SEM.AccountReportRegion.Day,
                    SEM.AccountReportRegion.Week,
                    SEM.AccountReportRegion.Prov,
                    SEM.AccountReportRegion.Display.Sum(),
                    SEM.AccountReportRegion.Click.Sum(),
                    SEM.AccountReportRegion.Cost.Sum(),
                    SEM.AccountReportRegion.CPC.CustomFormat(),
                    SEM.AccountReportRegion.CTR.CustomFormat(),
                    SEM.AccountReportRegion.CPM.CustomFormat()
                }, pBuilder);
                selectCmd.Group = new GroupBy(new Column[]
                {
                    SEM.AccountReportRegion.Device,
                    SEM.AccountReportRegion.Day,
                    SEM.AccountReportRegion.AccountId,
                    SEM.AccountReportRegion.Prov
                });
                // This is the last step of the chain. Its count is added to the result like every
                // insert before it.
                result += SEM.AccountReportRegionProv.InsertSelect(dbIndex, new Column[]
                {
                    SEM.AccountReportRegionProv.PlatId,
                    SEM.AccountReportRegionProv.Device,
                    SEM.AccountReportRegionProv.AccountId,
                    SEM.AccountReportRegionProv.Year,
                    SEM.AccountReportRegionProv.Month,
                    SEM.AccountReportRegionProv.Day,
                    SEM.AccountReportRegionProv.Week,
                    SEM.AccountReportRegionProv.Prov,
                    SEM.AccountReportRegionProv.Display,
                    SEM.AccountReportRegionProv.Click,
                    SEM.AccountReportRegionProv.Cost,
                    SEM.AccountReportRegionProv.CPC,
                    SEM.AccountReportRegionProv.CTR,
                    SEM.AccountReportRegionProv.CPM
                }, selectCmd).ExecuteNonQuery();
            }

            // The value is the sum of the ExecuteNonQuery counts from the steps that ran: two for
            // most platforms, six for Baidu_Group.
            return result;
        }

        /// <summary>
        /// 账户小时报表
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <returns>更新数量</returns>
        /// 创建时间:2021.01.26
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int AccountHourReport_StatisEvent(Auth auth, DateTime startDate, DateTime endDate)
        {
            // This is the same platform gate as in the region method: it returns 0 without
            // querying.
            if (!Account.IsSupportedPlatform((int)auth.Plat))
            {
                return 0;
            }

            // The day numbers bound an inclusive range, as in the region method.
            int startDay = DateTimeHelper.GetDay(startDate);
            int endDay = DateTimeHelper.GetDay(endDate);

            var dbIndex = CreateDbIndex(auth);

            ParameterBuilder pBuilder = new ParameterBuilder();
            pBuilder.And(SEM.AccountReportHour.Day >= startDay);
            pBuilder.And(SEM.AccountReportHour.Day <= endDay);
            // Restricting to devices 1 and 2 keeps existing device 0 rows out of the sums that
            // create new device 0 rows.
            pBuilder.And(SEM.AccountReportHour.Device == new Value[] { 1, 2 });

            // 表头
            var selectCmd = SEM.AccountReportHour.Select(dbIndex, new Column[]
            {
                SEM.AccountReportHour.Device.Value(0),
                SEM.AccountReportHour.PlatId,
                SEM.AccountReportHour.AccountId,
                SEM.AccountReportHour.Year,
                SEM.AccountReportHour.Month,
                SEM.AccountReportHour.Day,
                SEM.AccountReportHour.Week,
                SEM.AccountReportHour.Hour,
                SEM.AccountReportHour.Display.Sum(),
                SEM.AccountReportHour.Click.Sum(),
                SEM.AccountReportHour.Cost.Sum(),
                SEM.AccountReportHour.CPC.CustomFormat(),
                SEM.AccountReportHour.CTR.CustomFormat(),
                SEM.AccountReportHour.CPM.CustomFormat()
            }, pBuilder);
            // Grouping by Day, AccountId and Hour merges the two devices into one row per account,
            // day and hour. Device is set to the constant 0 in the select. PlatId, Year, Month and
            // Week ride along without being keys.
            selectCmd.Group = new GroupBy(new Column[]
            {
                SEM.AccountReportHour.Day,
                SEM.AccountReportHour.AccountId,
                SEM.AccountReportHour.Hour
            });

            // The totals are inserted back into AccountReportHour by position, and this single
            // count is the whole result. No province or plan roll-up follows for hour data.
            return SEM.AccountReportHour.InsertSelect(dbIndex, new Column[]
            {
                SEM.AccountReportHour.Device,
                SEM.AccountReportHour.PlatId,
                SEM.AccountReportHour.AccountId,
                SEM.AccountReportHour.Year,
                SEM.AccountReportHour.Month,
                SEM.AccountReportHour.Day,
                SEM.AccountReportHour.Week,
                SEM.AccountReportHour.Hour,
                SEM.AccountReportHour.Display,
                SEM.AccountReportHour.Click,
                SEM.AccountReportHour.Cost,
                SEM.AccountReportHour.CPC,
                SEM.AccountReportHour.CTR,
                SEM.AccountReportHour.CPM
            }, selectCmd).ExecuteNonQuery();
        }


        /// <summary>
        /// 计划小时报表
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int PlanHourReport_StatisEvent(Auth auth, DateTime startDate, DateTime endDate)
        {
            // This is the same platform gate: it returns 0 without touching the plan hour table.
            if (!Account.IsSupportedPlatform((int)auth.Plat))
            {
                return 0;
            }

            int startDay = DateTimeHelper.GetDay(startDate);
            int endDay = DateTimeHelper.GetDay(endDate);

            var dbIndex = CreateDbIndex(auth);

            ParameterBuilder pBuilder = new ParameterBuilder();
            pBuilder.And(SEM.PlanReportHour.Day >= startDay);
            pBuilder.And(SEM.PlanReportHour.Day <= endDay);
            // As in the other roll-ups, only device 1 and 2 rows are read, so an earlier device 0
            // row is never part of the new totals.
            pBuilder.And(SEM.PlanReportHour.Device == new Value[] { 1, 2 });

            // 表头
            var selectCmd = SEM.PlanReportHour.Select(dbIndex, new Column[]
            {
                SEM.PlanReportHour.Device.Value(0),
                SEM.PlanReportHour.PlanId,
                SEM.PlanReportHour.Year,
                SEM.PlanReportHour.Month,
                SEM.PlanReportHour.Day,
                SEM.PlanReportHour.Week,
                SEM.PlanReportHour.Hour,
                SEM.PlanReportHour.Display.Sum(),
                SEM.PlanReportHour.Click.Sum(),
                SEM.PlanReportHour.Cost.Sum(),
                SEM.PlanReportHour.CPC.CustomFormat(),
                SEM.PlanReportHour.CTR.CustomFormat(),
                SEM.PlanReportHour.CPM.CustomFormat()
            }, pBuilder);
            // Grouping by Day, PlanId and Hour gives one combined-device row per plan, day and
            // hour. For example, 30 displays on device 1 and 20 on device 2 for one plan hour
            // become a device 0 row with 50 displays.
            selectCmd.Group = new GroupBy(new Column[]
            {
                SEM.PlanReportHour.Day,
                SEM.PlanReportHour.PlanId,
                SEM.PlanReportHour.Hour
            });

            // The rows go back into PlanReportHour with the same positional column order. CPC, CTR
            // and CPM come from CustomFormat rather than from summing the stored values.
            return SEM.PlanReportHour.InsertSelect(dbIndex, new Column[]
            {
                SEM.PlanReportHour.Device,
                SEM.PlanReportHour.PlanId,
                SEM.PlanReportHour.Year,
                SEM.PlanReportHour.Month,
                SEM.PlanReportHour.Day,
                SEM.PlanReportHour.Week,
                SEM.PlanReportHour.Hour,
                SEM.PlanReportHour.Display,
                SEM.PlanReportHour.Click,
                SEM.PlanReportHour.Cost,
                SEM.PlanReportHour.CPC,
                SEM.PlanReportHour.CTR,
                SEM.PlanReportHour.CPM
            }, selectCmd).ExecuteNonQuery();
        }

    }
}
